/*
 * Runs one monitoring session over the serial bus. It opens and probes ports, finds which of the
 * eight system indexes answers, and addresses that system's ODU, MS and IDU units. It then polls
 * them frame by frame and decodes each reply into entity objects. Each frame goes to the UI queue
 * and, as SQL text, to a separate DB app. All state lives in static fields: addressing fills
 * m_dicSystemAddress and the address lists, and the polling loop in subAnalyticData reads them on
 * every pass until subLastClear clears m_boolAnalyticContinue and waits for the final flush. User
 * commands from other threads are queued under queueOperateObj and sent by the polling thread
 * between frames, and an optional trigger set decides whether frames go straight into the real
 * tables or wait in Temp_ tables.
 */
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using DAL;
using Model;
using Model.Entity;
using Model.Enum;
using Model.Language.Table;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LogUnit = CommonUnit.LogUnit;

namespace BLL
{
    /// <summary>
    /// 描述：监视实现类
    /// </summary>
    public class clsMonitor
    {
        #region 变量
        /// <summary>
        /// Index 0..7 of the monitored system. Every request frame built in this class carries it
        /// as the high address byte, and funJoinAddressInsertString writes it into each
        /// ConfigTree_Table row, so it must be set before any request or insert is built.
        /// </summary>
        private static int m_intSelectSystem = 0;//选择的系统
        /// <summary>
        /// Bus address of the selected system, 96 + 4 × index, so index 2 gives 104. C0 and D2
        /// requests go to this address, and each ODU request goes to it plus the ODU's bit offset.
        /// </summary>
        private static int m_intSelectSystemAddress = 0;//选择的系统的地址
        /// <summary>
        /// Set only during addressing from the low nibble of byte 11. Polling stores the live mode
        /// in SystemEntity.RM, but the export rows built by subJoinDBInsertString look up their
        /// run-mode text from this field, so they show the mode seen at addressing.
        /// </summary>
        private static int m_intRunModel = 0;//系统当前模式
        /// <summary>
        /// This flag and the next three are bits 4..7 of byte 11 in the addressing reply. They are
        /// copied into the SYSTEM ConfigTree entry and written once to ConfigTree_Table; polling
        /// does not refresh them.
        /// </summary>
        private static int m_intDefrosting = 0;//系统除霜标志
        private static int m_intReoil = 0;//系统回油标志
        private static int m_intPreheat1 = 0;//系统预热标志1
        private static int m_intPreheat2 = 0;//系统预热标志2

        /// <summary>
        /// subAnalyticData sets this to true just before its loop. Clearing it makes the loop leave
        /// at its next check, after the current pass, and the final flush then runs on the polling
        /// thread itself.
        /// </summary>
        public static bool m_boolAnalyticContinue = false;//线程是否继续进行，默认为false.在开始寻址时变成true

        /// <summary>
        /// Handshake flag between the polling thread and subLastClear. subLastClearRealize sets it
        /// once the queued SQL has been sent and the DB app closed, and its catch sets it too, so
        /// the waiting side is released on both paths.
        /// </summary>
        private static bool m_boolThreadEnd = false;//线程是否已经结束

        /// <summary>
        /// Kept so subThreadAbort can stop the search; null until the first search starts. When
        /// exactly one system answers, addressing and then polling run on this same thread.
        /// </summary>
        public static Thread _threadSearchSystem = null;//搜索所有系统线程
        /// <summary>
        /// Holds the thread started by subThreadSearchSystemAddress. After addressing it goes on to
        /// run the polling loop, and subThreadAbort aborts it when it is still alive.
        /// </summary>
        private static Thread _threadSearchSystemAddress = null;//搜索所选系统的的地址线程
        private static Thread _threadLastToDB = null;//最后处理完的数据存入数据库线程
        /// <summary>
        /// Mirrors the last funSetPort result. subUnlock sends nothing unless this flag and
        /// m_boolOpenPortOk are both true.
        /// </summary>
        public static bool m_boolSetPortOk = false;//设置串口成功标志
        /// <summary>
        /// Mirrors the last funOpenPort result; funClosePort leaves it unchanged.
        /// </summary>
        public static bool m_boolOpenPortOk = false;//打开串口成功标志


        #region 一个系统的参数变量
        /// <summary>
        /// Bit offsets of the ODUs set in byte 24 of the system reply, in ascending order, so the
        /// values lie in 0..7. Polling sends one C1 request per entry and uses the offset to pick
        /// bits of byte 14 and the fault byte at 36 + offset.
        /// </summary>
        private static List<int> m_listODUAddress = new List<int>();//ODU地址列表
        /// <summary>
        /// IDU addresses 0..95 that answered D0 during addressing, in ascending order. Polling and
        /// subUnlock address only these, so an IDU that starts answering later is not polled until
        /// addressing runs again.
        /// </summary>
        private static List<int> m_listIDUAddress = new List<int>();//IDU地址列表
        /// <summary>
        /// MS addresses found by the D2 probe. Address 0 comes first, and 1 and 2 are added only
        /// when 0 was found. funAnalytic builds one MSEntity per entry from a single D2 reply.
        /// </summary>
        private static List<int> m_listMSAddress = new List<int>();//MS地址列表
        /// <summary>
        /// Number of entries in m_listMSAddress. A value above 0 turns on the D2 poll, the MS rows
        /// in both insert builders and the MS copy statement in subTriggeredDo.
        /// </summary>
        private static int m_intHaveMS = 0;//系统下MS地址得数量MS
        /// <summary>
        /// Stays -1 until addressing stores either funMatchSystemModel's result or the configured
        /// model. It picks the export ODU table, the export row layout and the listOutType name in
        /// subJoinDBInsertString, so the export format stays fixed for the run even when the
        /// per-frame ODUTs changes.
        /// </summary>
        public static int m_intSystemModel = -1;//系统的模式
        /// <summary>
        /// Overwritten by each replying ODU during addressing, so it ends with the last one's byte
        /// 24.
        /// </summary>
        private static int m_intHP = 0;//每个1单匹的大小
        /// <summary>
        /// Always ends as P4HP, because funGetOutModel returns that for any input.
        /// </summary>
        private static int m_intSmallModel = 0;//单个模块的大小
        /// <summary>
        /// Byte 22 of the addressing reply. It is written to the SYSTEM ConfigTree entry and again
        /// as its own column in ConfigTree_Table.
        /// </summary>
        private static int m_intTotalHP = 0;//总匹数
        /// <summary>
        /// Number of set bits in the ODU bitmap from addressing; written to ConfigTree_Table.
        /// </summary>
        private static int m_intODUNums = 0;//ODU系统模块数
        /// <summary>
        /// First set from byte 35 of the addressing reply, then replaced by the number of IDUs that
        /// answered the D0 scan. The replaced value is what ConfigTree_Table and every frame's
        /// IDUCs report.
        /// </summary>
        private static int m_intIDUNums = 0;//IDU系统模块数
        /// <summary>
        /// Maps the keys SYSTEM, MS, ODU and IDU to ConfigTree lists. It is cleared at the start of
        /// each addressing run and published by reference to PubParameterUnit.G_dicSystemAddress,
        /// so a new run also empties what the global points to.
        /// </summary>
        private static Dictionary<string, List<ConfigTree>> m_dicSystemAddress = new Dictionary<string, List<ConfigTree>>();//存放一个系统的地址

        public static bool m_searchdata = false;
        #endregion

        /// <summary>
        /// These four heads are set by subJoinDBInsertStringHead and stay empty until it runs. They
        /// name the Temp_ tables while a trigger is pending and switch to the real tables when it
        /// fires.
        /// </summary>
        private static string m_strDBInsertSystem = "";//写入使用系统表的头部插入记录语句
        private static string m_strDBInsertMS = "";//写入使用MS表的头部插入记录语句
        private static string m_strDBInsertODU = "";//写入使用ODU表的头部插入记录语句
        private static string m_strDBInsertIDU = "";//写入使用IDU表的头部插入记录语句

        /// <summary>
        /// The five export heads get the same table names on every subJoinDBInsertStringHead call,
        /// with or without a trigger, so export rows are written on every stored frame.
        /// </summary>
        private static string m_strDBInsertExportMS = "";//MS的配置导出录语句
        private static string m_strDBInsertExportRHSODU = "";//制热结构配置导出录语句
        private static string m_strDBInsertExportRBODU = "";//恒低温结构导出录语句
        private static string m_strDBInsertExportXDLODU = "";//西单梁机组导出录语句
        private static string m_strDBInsertExportIDU = "";//导出IDU表头部插入记录语句

        /// <summary>
        /// Counts failed sends in a row. subDataToDBProcess resets it on success and restarts a
        /// running DB app once it reaches 10.
        /// </summary>
        private static int m_intDBErrorCount = 0;//写入数据库失败总次数
        /// <summary>
        /// Counts successful sends; used only to number the failure log line.
        /// </summary>
        private static int m_intDBSendCount = 0;//写入数据库成功总次数
        /// <summary>
        /// Chosen once per addressing run from CWhileSetEntityDic. It decides whether frames start
        /// in the Temp_ tables and whether funAnalytic calls subTriggerCheck at all.
        /// </summary>
        private static bool m_boolHaveTrigger = false;//是否有触发条件，默认为false
        /// <summary>
        /// Together with m_dtTriggerTime and m_boolTriggerInsertDBEnd this forms the trigger state.
        /// Addressing does not reset these three, so they carry over if addressing runs again in
        /// the same process.
        /// </summary>
        private static bool m_boolAlreadyTrigger = false;//第一次已经触发标志
        /// <summary>
        /// Timestamp of the frame that first met the trigger. Frames are stored until CTimeInterval
        /// minutes after it.
        /// </summary>
        private static DateTime m_dtTriggerTime = new DateTime();//触发的时间
        /// <summary>
        /// Once true, funAnalytic queues no more SQL for the rest of the run, although frames still
        /// reach the UI queue.
        /// </summary>
        private static bool m_boolTriggerInsertDBEnd = false;//触发条件是否停止插入数据，默认为false

        /// <summary>
        /// After the first addressing run sets it, later runs in the same process skip writing
        /// TonInt, ODUNum and IDUNum into their new SYSTEM entry.
        /// </summary>
        private static bool configtreeSysFlag = false; //标记configtreee是否读取过来  

        /// <summary>
        /// Set by subOperate after enqueuing and cleared by subOperateRealize only when it finds
        /// the queue empty under the lock. The polling loop checks it on every pass before
        /// requesting data.
        /// </summary>
        public static bool m_boolHaveOperate = false;//是否有新的操作，默认为false

        /// <summary>
        /// Guards every Enqueue, Peek, Dequeue and emptiness check on m_queueOperateData.
        /// subOperate runs on the caller's thread while the polling thread drains the queue, so
        /// both sides take this lock.
        /// </summary>
        public static object queueOperateObj = new object();//操作队列锁
        public static Queue<structOperatePar> m_queueOperateData = new Queue<structOperatePar>();//存放操作参数队列
        /// <summary>
        /// Incremented once for each command subOperateRealize takes from the queue.
        /// </summary>
        public static int m_intOperateCount = 0;//操作计数


        #endregion 完

        #region 用户操作
        /// <summary>
        /// 存放操作参数到队列
        /// </summary>
        /// <param name="sOperatePar"></param>
        public static void subSetOperateDataToQueue(structOperatePar sOperatePar)
        {
            try
            {
                // Shares queueOperateObj with subOperateRealize, which peeks and dequeues on the
                // polling thread while this runs on the caller's thread.
                lock (queueOperateObj)
                {
                    m_queueOperateData.Enqueue(sOperatePar);
                }
            }
            catch (Exception ex)
            {
                // A failed enqueue is only logged. subOperate still raises m_boolHaveOperate, and
                // subOperateRealize then finds the queue empty and lowers the flag again.
                Logs.LogInfo("控制参数队列错误!", ex);
            }
        }

        #endregion

        #region 串口
        /// <summary>
        /// 设置串口
        /// </summary>
        private static bool funSetPort()
        {
            try
            {
                // Reads every port setting from the global SystemConfig. The data-bit count is the
                // second character of CDataBit, so a value whose second character is 8 gives 8; a
                // string shorter than two characters throws and lands in the catch below.
                bool boolReturn = clsPortFilter.funSetPort(PubParameterUnit.G_SystemConfig.CPort, Convert.ToInt32(PubParameterUnit.G_SystemConfig.CBaudRate), Convert.ToInt32(PubParameterUnit.G_SystemConfig.CDataBit.Substring(1, 1)), PubParameterUnit.G_SystemConfig.CStopBit, PubParameterUnit.G_SystemConfig.CParity);
                // The result is mirrored into m_boolSetPortOk, which subUnlock checks before
                // sending anything.
                if (boolReturn)
                {
                    m_boolSetPortOk = true;
                }
                else
                {
                    m_boolSetPortOk = false;
                }
                return boolReturn;
            }
            catch (Exception ex)
            {
                // An exception here shows error 2001 and returns the UI to its start. A plain
                // false result shows nothing, and subSearchSystem then ends without a message.
                Logs.LogInfo("2001 串口设置错误！", ex);
                string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2001");
                PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                PublicAPI.ReturnUIApp();
                return false;
            }
        }
        /// <summary>
        /// 打开串口
        /// </summary>
        public static bool funOpenPort()
        {
            try
            {
                // The outcome is kept in m_boolOpenPortOk. Unlike funSetPort, the catch below
                // shows error 2002 but does not call ReturnUIApp.
                bool boolReturn = clsPortFilter.funOpenPort();
                if (boolReturn)
                {
                    m_boolOpenPortOk = true;
                }
                else
                {
                    m_boolOpenPortOk = false;
                }

                return boolReturn;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("2002 打开串口出错！", ex);
                string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2002");
                PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                return false;
            }
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        public static bool funClosePort()
        {
            bool boolReturn = false;
            try
            {
                // Returns whatever clsPortFilter reports; on an exception it logs and returns
                // false. m_boolOpenPortOk is left as it was either way.
                boolReturn = clsPortFilter.funClosePort();
                return boolReturn;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("关闭串口错误！", ex);
                return boolReturn;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 根据高低位地址和指令得到一个byte数组的发送给RS485的数据
        /// </summary>
        /// <param name="intHighAddress">高位地址</param>
        /// <param name="intLowAddress">低位地址</param>
        /// <param name="strCommand">命令</param>
        /// <returns></returns>
        private static byte[] funGetSendData(int intHighAddress, int intLowAddress, string strCommand)
        {
            // Builds the request for every command in this class whose data bytes are all zero,
            // such as C0, C1, D0, D2, CC and CD. Only the command byte and the two address bytes
            // change between calls.
            try
            {
                // Builds the fixed 20-byte bus frame: header FE AA, then 00 80, then the low and
                // high address, the command at index 6, checksum at 17, and trailer 55 FE.
                byte[] bytSendData = new byte[20];
                byte bytXor = 0xFF;//异或值

                byte bytCheckValue = 0;//数据效验值
                byte bytOne = 1;

                bytSendData[0] = 0xFE;
                bytSendData[1] = 0xAA;
                bytSendData[2] = 0x00;
                bytSendData[3] = 0x80;
                // The low address goes before the high one. For a system query the high byte is
                // the system index 0..7 and the low byte is 96 + 4 × index, so system 0 is 96 and
                // system 7 is 124.
                bytSendData[4] = (byte)intLowAddress;
                bytSendData[5] = (byte)intHighAddress;

                // strCommand is parsed as two hex digits, such as "C0" giving 0xC0. A string that
                // is not valid hex throws here, and the catch below returns null.
                bytSendData[6] = Convert.ToByte(strCommand, 16);

                // Indexes 7..16 carry no data for these query and lock commands, but they still go
                // into the checksum, so they must be set before it is summed.
                for (int i = 7; i < 17; i++)
                {
                    bytSendData[i] = 0x00;
                }

                // The sum covers indexes 2..16 only, so the FE AA header and the 55 FE trailer are
                // outside the check.
                for (int i = 2; i < 17; i++)
                {
                    bytCheckValue += bytSendData[i];
                }

                // The check byte is the two's complement of the byte sum over indexes 2..16, so
                // bytes 2..17 add up to 0 modulo 256. Example: the bytes 0x00, 0x80, 0x60, 0x00,
                // 0xC0 sum to 0x1A0, which keeps 0xA0 in a byte; 0xA0 ^ 0xFF = 0x5F, plus 1 gives
                // 0x60, and 0xA0 + 0x60 = 0x100, which is 0 in a byte.
                bytSendData[17] = (byte)((bytCheckValue ^ bytXor) + bytOne);

                bytSendData[18] = 0x55;
                bytSendData[19] = 0xfe;

                return bytSendData;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("发送命令组合出错！", ex);
                // Returns null when the command text is not valid hex.
                return null;
            }

        }
        #endregion

        #region 测试设置串口与打开是否正常
        /// <summary>
        /// 测试设置串口与打开端口是否正常
        /// </summary>
        /// <returns></returns>
        public static bool funTestPort()
        {
            // Setup must succeed before the open is tried; on success the port is left open for
            // the caller.
            if (!funSetPort())
            {
                return false;
            }
            else
            {
                bool boolReturn = funOpenPort();
                if (!boolReturn)
                {  
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion 完成
       
        #region 自动搜索串口
        /// <summary>
        /// 自动搜索串口
        /// </summary>
        /// <returns></returns>
        public static bool funSearchPort(List<string> lstport)
        {
            bool boolIsConnect = false;
            // Called here only for its side effect of loading the bus timing settings before
            // probing.
            funGetOperateDelayTime();
            foreach (string str in lstport)
            {
                // The global CPort is overwritten for each candidate, so after the loop it names
                // the port that answered, or the last port tried if none did.
                PubParameterUnit.G_SystemConfig.CPort = str;

                try
                {
                    // Uses clsPort.funSetPortByAuto rather than funSetPort, so m_boolSetPortOk is
                    // not touched, and a setup failure just moves on to the next candidate.
                    bool boolFlag = clsPort.funSetPortByAuto(PubParameterUnit.G_SystemConfig.CPort, Convert.ToInt32(PubParameterUnit.G_SystemConfig.CBaudRate), Convert.ToInt32(PubParameterUnit.G_SystemConfig.CDataBit.Substring(1, 1)), PubParameterUnit.G_SystemConfig.CStopBit, PubParameterUnit.G_SystemConfig.CParity);

                    if (boolFlag)
                    {
                        // Its outcome is not examined; the probes below decide whether this port
                        // is usable.
                        clsPort.funOpenPortWithoutException();

                        // Probes the C0 system query on all 8 system addresses. The first reply
                        // ends the search and leaves this port open for use.
                        for (int i = 0; i < 8; i++)
                        {
                            byte[] bytCData = funGetSendData((0 + i), (96 + i * 4), "C0");
                            // C0 replies are read as exactly 44 bytes, the same length used when
                            // addressing and polling.
                            byte[] bytReceive = new byte[44];

                            if (clsPortFilter.funReceiveData(bytCData, bytReceive, 44))
                            {
                                boolIsConnect = true;
                                return boolIsConnect;
                            }
                        }

                        // A port where no system answered is closed before trying the next one.
                        funClosePort();
                    }
                }
                catch (Exception)
                {
                }
            }

            // Stays false when every port failed. An exception while probing one port is swallowed
            // and the loop moves on to the next.
            return boolIsConnect;
        }
        #endregion 完成
        #region 搜索冷媒系统

        /// <summary>
        /// 创建并启动搜索冷媒系统线程
        /// </summary>
        public static void subThreadSearchSystem()
        {
            try
            {
                // A background thread does not keep the process alive at exit.
                _threadSearchSystem = new Thread(new ThreadStart(subSearchSystem));
                _threadSearchSystem.IsBackground = true;
                _threadSearchSystem.Start();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("搜索冷媒系统错误！", ex);
                PublicAPI.ReturnUIApp();
            }
        }
        private static void subSearchSystem()
        {
            try
            {
                PubMethodUnit.p_subInitArrayIDUPKBtu();
                // Loads G_SearchSpanTime and G_WaitReturnSpanTime from OperateDelayTime.xml before
                // any probe; the returned operate delay is not needed here.
                funGetOperateDelayTime();
                int intSystemNum = 0;//冷媒系统总数
                List<int> listSelectItems = new List<int>();
                // A plain false from funSetPort ends the search without a message; an exception
                // inside funSetPort has already shown error 2001.
                if (!funSetPort())
                {
                    return;
                }
                // In Auto mode every system index 0..7 that answers counts. With more than one,
                // the UI shows the list and addressing waits for the user's choice; this thread
                // only proceeds with addressing when exactly one is found.
                if (PubParameterUnit.G_SystemConfig.CAddress == "Auto")
                {
                    // Collects the answering indexes as text. For example, systems 0 and 3 give
                    // "0,3," here and "0,3" once the trailing comma is cut below.
                    string strItems = "";
                    for (int i = 0; i < 8; i++)
                    {
                        byte[] bytAddressData = funGetSendData(0 + i, 96 + i * 4, "C0");
                        byte[] bytReceive = new byte[44];

                        if (clsPortFilter.funReceiveData(bytAddressData, bytReceive, 44))
                        {
                            int intSystemModel = bytReceive[34];

                            int intSetSystemModel;
                            if (PubParameterUnit.G_SystemConfig.CModel == E_SystemModel.AUTO)
                            {
                                intSetSystemModel = funMatchSystemModel(intSystemModel);
                            }
                            else
                            {
                                intSetSystemModel = (int)PubParameterUnit.G_SystemConfig.CModel;
                            }
                            intSystemNum++;
                            listSelectItems.Add(i);

                            strItems += i.ToString() + ",";

                        }
                    }

                    if (intSystemNum > 0)
                    {
                        strItems = strItems.Substring(0, strItems.Length - 1);
                        if (intSystemNum > 1)
                        {
                            // With two or more systems the list goes to the UI and nothing more
                            // happens on this thread. intSystemNum is above 1 then, so neither
                            // branch below runs.
                            PublicAPI.ShowLoadSystemItems(strItems);
                        }
                    }
                }
                else
                {
                    // A configured address is converted to a number and probed directly, without
                    // scanning the other seven indexes.
                    int intKeyAddress = PubMethodUnit.p_funStringToInt(PubParameterUnit.G_SystemConfig.CAddress, -1);
                    // A fixed address must lie in 0..7, because the system bus address is 96 + 4 ×
                    // index.
                    if (intKeyAddress >= 0 && intKeyAddress <= 7)
                    {
                        byte[] bytAddressData = funGetSendData(intKeyAddress, 96 + intKeyAddress * 4, "C0");
                        byte[] bytReceive = new byte[44];

                        // A reply only counts the system here; its model and units are decoded
                        // later during addressing.
                        if (clsPortFilter.funReceiveData(bytAddressData, bytReceive, 44))
                        {
                            intSystemNum++;
                            listSelectItems.Add(intKeyAddress);
                        }
                        else
                        {
                            Logs.LogInfo("不存在该指定的冷媒系统！");
                            string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2101");
                            PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                            PublicAPI.ReturnUIApp();
                        }
                    }
                    else
                    {
                        Logs.LogInfo("该指定的冷媒系统值有问题，不在0~7范围！");
                        string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2102");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                        PublicAPI.ReturnUIApp();
                    }
                }

                // The fixed-address failures above leave intSystemNum at 0 as well, so they are
                // followed by this 2103 message and a second ReturnUIApp.
                if (intSystemNum < 1)
                {
                    Logs.LogInfo("不存在冷媒系统！");
                    string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2103");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                    PublicAPI.ReturnUIApp();
                }

                // For a single system, addressing runs on this search thread instead of starting a
                // new one.
                if (intSystemNum == 1)
                {
                    m_intSelectSystem = listSelectItems[0];
                    // Addressing and then polling run inside this call, so the search thread stays
                    // alive for the whole session, and aborting _threadSearchSystem also stops
                    // polling.
                    subSearchSystemAddress(m_intSelectSystem);
                }

            }
            catch (ThreadAbortException ex)
            {
                // After this handler ends the runtime raises the abort again, so the thread still
                // finishes once the UI has been returned to its start.
                Logs.LogInfo("搜索线程错误！", ex);
                PublicAPI.ReturnUIApp();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("搜索冷媒系统错误！", ex);
                PublicAPI.ReturnUIApp();
            }
        }
        #region 寻址
        /// <summary>
        /// 创建并启动寻址线程
        /// </summary>
        /// <param name="intSelectSystem"></param>
        public static void subThreadSearchSystemAddress(int intSelectSystem)
        {
            try
            {
                // ParameterizedThreadStart passes the index as object, and subSearchSystemAddress
                // casts it back with (int), so callers must pass an int.
                _threadSearchSystemAddress = new Thread(new ParameterizedThreadStart(subSearchSystemAddress));
                _threadSearchSystemAddress.IsBackground = true;
                _threadSearchSystemAddress.Start(intSelectSystem);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("寻址错误！", ex);
                PublicAPI.ReturnUIApp();
            }
        }

        /// <summary>
        /// 停止寻址
        /// </summary>
        public static void subStopSearchSystemAddress()
        {
            try
            {
                // Unlike subLastClear, this does not wait for the polling loop to flush the queued
                // SQL; the threads are aborted outright.
                subThreadAbort();
                // The threads are aborted before the port is closed, so no probe is left using it.
                bool boolReturn = funClosePort();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("停止寻址错误！", ex);
            }
        }

        /// <summary>
        /// Addresses one system and then monitors it. The steps run in a fixed order: system C0
        /// query, MS D2 query, ODU C1 queries, IDU D0 scan, publishing, DB setup, configuration
        /// insert, table loading and trigger setup. A failing step shows an error and returns
        /// before the next one. It ends by calling subAnalyticData, so on success it returns only
        /// when polling stops.
        /// </summary>
        private static void subSearchSystemAddress(object intSelectSystem)
        {
            try
            {
                // The address maps are rebuilt on every addressing run. The SYSTEM, MS, ODU and
                // IDU keys are added even on failure paths, because later code indexes them
                // directly.
                m_dicSystemAddress.Clear();
                m_listODUAddress.Clear();
                m_listIDUAddress.Clear();
                m_listMSAddress.Clear();
                // Resets the MS count too, because the MS probe below only adds to it.
                m_intHaveMS = 0;

                int intIDUNums = 0;//室内机数量
                bool boolIsLast = false;//是否是最后一个MS系列的空调柜机
                m_intSelectSystem = (int)intSelectSystem;
                PubParameterUnit.G_intSelectSystem = m_intSelectSystem;   //这个值在创建table中需要用到
                // Kept in a field because every later request in addressing and polling reuses it.
                m_intSelectSystemAddress = 96 + m_intSelectSystem * 4;


                #region 一个冷媒系统寻址
                try
                {
                    // The C0 reply fields read below are byte 24 for the ODU bitmap, 22 for the
                    // total HP, 35 for the IDU count, 34 for the model code, 11 for the mode and
                    // flags, and bit 5 of byte 40 for the temperature type.
                    byte[] bytSystemAddress = funGetSendData(m_intSelectSystem, m_intSelectSystemAddress, "C0");
                    byte[] bytReceive = new byte[44];

                    if (clsPortFilter.funReceiveData(bytSystemAddress, bytReceive, 44))
                    {
                        ConfigTree ctSystem = new ConfigTree();

                        ctSystem.address = m_intSelectSystemAddress;

                        byte bytMasterODUAdress = bytReceive[24];
                        int intODUHadNum = 0;
                        // The binary string has no leading zeros, and the character at position i
                        // is bit Length - 1 - i. For example, 0x05 gives "101", so ODU offsets 0
                        // and 2 and a count of 2.
                        string strMasterODUAddress = Convert.ToString(bytMasterODUAdress, 2);//主机ODU地址

                        for (int i = strMasterODUAddress.Length - 1; i >= 0; i--)//去取比特位上1的个数，为ODU模块数
                        {
                            if (strMasterODUAddress.Substring(i, 1) == "1")
                            {
                                m_listODUAddress.Add(strMasterODUAddress.Length - 1 - i);
                                intODUHadNum++;
                            }
                        }
                        // This is also the number of C1 requests the polling loop sends per frame.
                        m_intODUNums = intODUHadNum;

                        m_intTotalHP = bytReceive[22];

                        ctSystem.HPint = m_intTotalHP;

                        intIDUNums = bytReceive[35];
                        m_intIDUNums = intIDUNums;

                        // Set before any temperature is decoded, because funGetTempM2A50Fa,
                        // funGetTempByType and funGetTempC all branch on G_TemperatureType.
                        PubParameterUnit.G_TemperatureType = (E_Temperature)funGetByteBit(bytReceive[40], 5);

                        int intSystemModel = bytReceive[34];
                        int intSetSystemModel = 0;
                        //如果时分析则需要解析相应的系统模式
                        #region
                        if (PubParameterUnit.G_SystemConfig.CModel == E_SystemModel.AUTO)
                        {
                            // In AUTO the raw code is mapped, and codes funMatchSystemModel does
                            // not list become RHS.
                            intSetSystemModel = funMatchSystemModel(intSystemModel);
                        }
                        else
                        {
                            // In a fixed model, a mismatch with the unit's reported model asks the
                            // user. OK keeps the configured model; cancel closes the port and
                            // returns to the UI.
                            if (intSystemModel != (int)PubParameterUnit.G_SystemConfig.CModel)
                            {
                                string strMessage1 = LanguageUnit.GetLanguageErrorMessage("112");
                                string strMessage2 = LanguageUnit.GetLanguageErrorMessage("113");
                                // ShowDialog runs on this worker thread and blocks addressing
                                // until the user answers.
                                SelectMsgBox confirm = new SelectMsgBox(E_MessageBox.Warning, LanguageUnit.GetLanguageErrorMessage("2104"), strMessage1, strMessage2);
                                confirm.ShowInTaskbar = false;
                                confirm.ShowDialog();
                                if (confirm.DialogResult == DialogResult.OK)
                                {
                                    intSetSystemModel = (int)PubParameterUnit.G_SystemConfig.CModel;
                                    confirm.Close();
                                }
                                else
                                {
                                    confirm.Close();
                                    bool boolReturn = funClosePort();
                                    PublicAPI.ReturnUIApp();
                                    return;
                                }
                            }
                            else
                                intSetSystemModel = (int)PubParameterUnit.G_SystemConfig.CModel;
                        }
                        #endregion
                        // From here on m_intSystemModel decides MS probing, the tonnage lookup
                        // during addressing and the export layout for the whole run.
                        m_intSystemModel = intSetSystemModel;
                        ctSystem.SystemModelEnum = (E_SystemModel)m_intSystemModel;

                        // For example, byte 11 = 0x23 gives run mode 3 with bit 5, the oil-return
                        // flag, set.
                        m_intRunModel = bytReceive[11] & 0X0F;
                        ctSystem.RunModelEnum = (E_RunModel)m_intRunModel;

                        m_intDefrosting = funGetByteBit(bytReceive[11], 4);

                        ctSystem.DefrostingInt = m_intDefrosting;

                        m_intReoil = funGetByteBit(bytReceive[11], 5);

                        ctSystem.ReoilInt = m_intReoil;

                        m_intPreheat1 = funGetByteBit(bytReceive[11], 6);

                        ctSystem.Preheat1Int = m_intPreheat1;

                        m_intPreheat2 = funGetByteBit(bytReceive[11], 7);

                        ctSystem.Preheat2Int = m_intPreheat2;

                        // Only 制热结构 systems are probed for MS modules.
                        if (m_intSystemModel == (int)E_SystemModel.RHS)
                        {
                            // For RHS the D2 probe below runs; boolIsLast does nothing else.
                            boolIsLast = true;
                        }
                        else
                        {
                            boolIsLast = false;
                        }

                        List<ConfigTree> lstSystem = new List<ConfigTree>();
                        lstSystem.Add(ctSystem);

                        // SYSTEM is always the first key added, and on success its list holds
                        // exactly one entry, which later code reads as Value[0].
                        m_dicSystemAddress.Add("SYSTEM", lstSystem);

                    }
                    else
                    {
                        // The empty SYSTEM list keeps the key present even though addressing stops
                        // here.
                        List<ConfigTree> lstSystem = new List<ConfigTree>();
                        m_dicSystemAddress.Add("SYSTEM", lstSystem);

                        Logs.LogInfo("冷媒系统寻址有问题！");
                        string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2201");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                        PublicAPI.ReturnUIApp();
                        return;
                    }

                }
                catch (Exception ex)
                {
                    // A failure here skips the MS, ODU and IDU steps, so at most the SYSTEM key is
                    // in the map.
                    Logs.LogInfo("冷媒系统寻址出错！", ex);
                    PublicAPI.ReturnUIApp();
                    return;
                }
                #endregion

                #region MS系列冷媒系统都有两个变频模块的特殊寻址 
                try
                {
                    // Starts empty, so non-RHS systems and an unanswered D2 still end with an
                    // empty MS list.
                    List<ConfigTree> lstMSAddress = new List<ConfigTree>();
                    if (boolIsLast)
                    {
                        // D2 goes to the system address, not to an MS address; one reply describes
                        // all three MS positions.
                        byte[] bytMSAddress = funGetSendData(m_intSelectSystem, m_intSelectSystemAddress, "D2");
                        byte[] bytReceive = new byte[44];

                        if (clsPortFilter.funReceiveData(bytMSAddress, bytReceive, 44))
                        {
                            bool boolHaveMS0 = false;
                            // MS 0 exists if any of bytes 7..13 is nonzero. MS 1 and MS 2 are
                            // checked only after that, using bytes 16, 19, 20 and 23, 26, 27 (17,
                            // 18, 24 and 25 are skipped).
                            for (int i = 7; i < 14; i++)
                            {
                                if (bytReceive[i] > 0)  //地址是0则跳出
                                {
                                    ConfigTree ctMS = new ConfigTree();
                                    ctMS.address = 0;
                                    lstMSAddress.Add(ctMS);
                                    m_intHaveMS++;
                                    m_listMSAddress.Add(0);
                                    boolHaveMS0 = true;
                                    break;
                                }
                            }

                            if (boolHaveMS0)
                            {
                                for (int i = 16; i < 21; i++)
                                {
                                    if (i == 17 || i == 18)
                                    {
                                        continue;
                                    }
                                    if (bytReceive[i] > 0)  //地址是1则跳出
                                    {
                                        ConfigTree ctMS = new ConfigTree();

                                        ctMS.address = 1;
                                        lstMSAddress.Add(ctMS);
                                        m_intHaveMS++;
                                        m_listMSAddress.Add(1);
                                        break;
                                    }
                                }

                                for (int i = 23; i < 28; i++)
                                {
                                    if (i == 24 || i == 25)
                                    {
                                        continue;
                                    }
                                    if (bytReceive[i] > 0)  //地址是2则跳出
                                    {
                                        ConfigTree ctMS = new ConfigTree();
                                        ctMS.address = 2;
                                        lstMSAddress.Add(ctMS);
                                        m_intHaveMS++;
                                        m_listMSAddress.Add(2);
                                        break;
                                    }
                                }
                            }


                        }
                    }

                    // Added whether or not any MS was found, so later code can index "MS"
                    // directly.
                    m_dicSystemAddress.Add("MS", lstMSAddress);
                    if (m_intHaveMS > 0)
                    {
                        // Records the MS count in the SYSTEM entry, which exists at this point
                        // because the system failure path returned earlier.
                        m_dicSystemAddress.First(o => o.Key == "SYSTEM").Value[0].MSNum = m_intHaveMS;
                    }
                }
                catch (Exception ex)
                {
                    // An MS failure is only logged, and addressing carries on without MS data.
                    Logs.LogInfo("MS寻址出错！", ex);
                }

                #endregion

                #region 外机地址 主机自动生成，从机手动设置
                // Sums each replying ODU's TonInt; the total reaches the SYSTEM entry only on the
                // first addressing run of the process.
                int intTonProperty = 0;
                // Counts every bitmap entry, replying or not, so it equals m_listODUAddress.Count
                // unless an exception stops the loop.
                int intODUHavNum = 0;
                try
                {
                    List<ConfigTree> lstODUAddress = new List<ConfigTree>();
                    foreach (int intAddress in m_listODUAddress)
                    {
                        // ODU bus addresses are the system address plus the bit offset, so offset
                        // 2 under system 0 is 98.
                        byte[] bytODUAddress = funGetSendData(m_intSelectSystem, m_intSelectSystemAddress + intAddress, "C1");
                        byte[] bytReceive = new byte[44];

                        if (clsPortFilter.funReceiveData(bytODUAddress, bytReceive, 44))
                        {
                            ConfigTree ctODU = new ConfigTree();
                            ctODU.address = m_intSelectSystemAddress + intAddress;
                            // Offset 0 marks the header ODU; polling applies the same rule to
                            // IsHeader.
                            if (intAddress == 0)
                            {
                                ctODU.isHeader = true;
                            }

                            // Byte 24 of the C1 reply is stored as HPint and is also the key for
                            // the tonnage lookup below.
                            int intCompHorsePower = bytReceive[24];
                            m_intHP = intCompHorsePower;
                            ctODU.HPint = m_intHP;

                            // The model is passed as the enum member's name from ToString, such as
                            // "RHS".
                            ctODU.TonInt = clsHPToTon.funGetTonProperty(bytReceive[24], ((E_SystemModel)m_intSystemModel).ToString());

                            intTonProperty += ctODU.TonInt;

                            ctODU.OutDoorEnum = funGetOutModel(intCompHorsePower);

                            m_intSmallModel = (int)ctODU.OutDoorEnum;

                            ctODU.SystemModelEnum = (E_SystemModel)m_intSystemModel;

                            lstODUAddress.Add(ctODU);
                            intODUHavNum++;
                        }
                        else
                        {
                            // A non-replying ODU still gets an empty entry, so the list stays the
                            // same length as the bitmap.
                            ConfigTree ctODU = new ConfigTree();
                            lstODUAddress.Add(ctODU);
                            intODUHavNum++;
                        }
                    }

                    // Because non-replying ODUs are counted too, this count is 0 only when the
                    // bitmap in byte 24 had no bits set.
                    if (intODUHavNum > 0)
                    {
                        m_dicSystemAddress.Add("ODU", lstODUAddress);
                    }
                    else
                    {
                        Logs.LogInfo("ODU寻址错误，ODU数为0！");
                        // The ODU key is added before returning, as on the SYSTEM failure path.
                        m_dicSystemAddress.Add("ODU", lstODUAddress);
                        string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2202");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                        PublicAPI.ReturnUIApp();
                        return;
                    }

                }
                catch (Exception ex)
                {
                    Logs.LogInfo("ODU寻址错误！", ex);
                    PublicAPI.ReturnUIApp();
                    return;
                }
                #endregion

                #region 前面是查询标准特有的地址，后续则为公共地址-室内机地址
                try
                {
                    List<ConfigTree> lstIDUAddress = new List<ConfigTree>();
                    int intIDUHaveAddress = 0;
                    // Every IDU address 0..95 is probed with D0, using a 36-byte reply length.
                    for (int i = 0; i < 96 && intIDUHaveAddress < 96; i++)
                    {
                        // IDU requests use the IDU address 0..95 as the low byte and the system
                        // index as the high byte, unlike the system, MS and ODU requests, which
                        // are sent to 96 + 4 × index or that plus an offset.
                        byte[] bytIDUAddress = funGetSendData(m_intSelectSystem, i, "D0");
                        // D0 replies are 36 bytes, shorter than the 44-byte C0, C1 and D2 replies.
                        byte[] bytReceive = new byte[36];
                        if (clsPortFilter.funReceiveData(bytIDUAddress, bytReceive, 36))
                        {
                            ConfigTree ctIDU = new ConfigTree();
                            ctIDU.address = i;

                            int intInDoorModel = bytReceive[29];
                            // Type codes not defined in E_InDoorModel fall back to the enum
                            // default, so the stored type is either a defined member or that
                            // default.
                            bool boolBefind = Enum.IsDefined(typeof(E_InDoorModel), intInDoorModel);
                            if (boolBefind)
                            {
                                ctIDU.InDoorEnum = (E_InDoorModel)intInDoorModel;
                            }
                            else
                            {
                                ctIDU.InDoorEnum = default(E_InDoorModel);
                            }
                            // Byte 32 is stored raw as HPint; polling converts the same byte to
                            // KBtu through p_funGetIDUHpKBtuByUnit.
                            ctIDU.HPint = (int)bytReceive[32];
                            lstIDUAddress.Add(ctIDU);
                            m_listIDUAddress.Add(i);
                            intIDUHaveAddress++;
                        }
                    }

                    // Replaces the count from byte 35 with the number of IDUs that actually
                    // answered.
                    m_intIDUNums = intIDUHaveAddress;

                    if (intIDUHaveAddress > 0)
                    {
                        m_dicSystemAddress.Add("IDU", lstIDUAddress);
                    }
                    else
                    {
                        Logs.LogInfo("IDU寻址错误，IDU数为0！");
                        m_dicSystemAddress.Add("IDU", lstIDUAddress);
                        string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2203");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                        PublicAPI.ReturnUIApp();
                        return;
                    }

                }
                catch (Exception ex)
                {
                    Logs.LogInfo("IDU寻址错误！", ex);
                    PublicAPI.ReturnUIApp();
                    return;
                }
                #endregion

                // These assignments share references, so the globals see the same dictionary and
                // lists this class keeps filling and clearing.
                PubParameterUnit.G_dicSystemAddress = m_dicSystemAddress;
                PubParameterUnit.G_listODUAddress = m_listODUAddress;
                PubParameterUnit.G_listIDUAddress = m_listIDUAddress;

                // Only the first addressing run in this process writes the ton, ODU and IDU totals
                // into the SYSTEM entry.
                if (!configtreeSysFlag)
                {   //判断一次就可以，当前系统未动态改变

                    // The First lookups find the single SYSTEM entry; every step above has
                    // succeeded by this point.
                    m_dicSystemAddress.First(o => o.Key == "SYSTEM").Value[0].TonInt = intTonProperty;

                    m_dicSystemAddress.First(o => o.Key == "SYSTEM").Value[0].ODUNum = intODUHavNum;
                    m_dicSystemAddress.First(o => o.Key == "SYSTEM").Value[0].IDUNum = m_intIDUNums;
                    configtreeSysFlag = true;
                }

                #region 创建临时数据库和表
                // Creates the DB files under the application folder. On failure a 2204 message is
                // shown and the thread ends without ReturnUIApp and without polling.
                bool boolCreateArchivesDB = DBMethod.CreateDBAndTable(Application.StartupPath);
                if (!boolCreateArchivesDB)
                {
                    string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2204");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);
                    return;
                }
                #endregion 完成

                // The pauses give the external DB process time to start and take the connection
                // string before the configuration insert is sent.
                Thread.Sleep(1000);

                PublicAPI.OpenDBApp();

                Thread.Sleep(1000);

                // This first connection message sends DBMethod.G_DBConnStr; the retries below send
                // PublicAPI.DBURL instead.
                PublicAPI.SendMessage(E_SendMessage.ConnectionStr, DBMethod.G_DBConnStr);

                Thread.Sleep(1000);

                #region 插入配置地址数据
                try
                {
                    // One statement inserts every ConfigTree entry of this addressing run.
                    string strSqlString = funJoinAddressInsertString();

                    bool boolSuccess = false;
                    int intReSendCount = 0;

                    // The loop allows up to 11 sends, since the counter runs from 0 to 10
                    // inclusive. Each failure restarts or starts the DB process and sends the
                    // connection string again.
                    while (!boolSuccess && intReSendCount <= 10)
                    {
                        // A return of 0 means the DB app accepted the statement; any other value
                        // counts as a failure.
                        int intReturn = PublicAPI.SendMessage(E_SendMessage.Execute, strSqlString);
                        if (intReturn != 0)
                        {
                            Logs.LogInfo("发送配置地址记录失败！");

                            // A running DB app is restarted and a missing one is started, then the
                            // loop tries again.
                            bool isSatrt = PublicAPI.CheckProcessIsExist();
                            intReSendCount++;
                            if (isSatrt)
                            {
                                PublicAPI.CloseDBApp();
                                PublicAPI.OpenDBApp();
                            }
                            else if (!isSatrt)
                            {
                                PublicAPI.OpenDBApp();
                            }

                            // Gives the restarted app 100 ms before the connection text is sent.
                            Thread.Sleep(100);
                            PublicAPI.SendMessage(E_SendMessage.ConnectionStr, PublicAPI.DBURL);
                        }
                        else
                        {
                            boolSuccess = true;
                        }
                    }

                    if (!boolSuccess)
                    {
                        // Failure is only logged; monitoring still starts without the
                        // configuration rows.
                        Logs.LogInfo("发送配置地址记录失败10次失败，不能继续！");
                    }
                }
                catch (Exception ex)
                {
                    Logs.LogInfo("DB 错误！", ex);
                }
                #endregion 完成

                #region SV字典
                // These three init calls run before polling starts, and funAnalytic calls
                // clsSVFind, clsMSFind and clsCF3Find on every frame.
                clsSVFind.subInitSVPar();
                #endregion 完成

                #region MS字典
                clsMSFind.subInitMSPar();
                #endregion 完成

                #region INV频率参数
                clsCF3Find.subInitCFPar();
                #endregion 完成

                #region 触发检查 //同系统配置页换系统要重新判断
                // A missing or empty trigger set means every frame is stored directly in the real
                // tables.
                if (PubParameterUnit.G_SystemConfig.CWhileSetEntityDic == null || PubParameterUnit.G_SystemConfig.CWhileSetEntityDic.Count() == 0)
                {
                    m_boolHaveTrigger = false;
                }
                else
                {
                    m_boolHaveTrigger = true;
                }
                #endregion 完成

                // With a trigger, inserts start in the Temp_ tables.
                subJoinDBInsertStringHead(m_boolHaveTrigger);

                // Tells the UI that addressing is done just before the first frame is polled.
                PublicAPI.SearchFinish();

                // The polling loop runs on this same addressing thread until it is stopped.
                subAnalyticData();
            }
            catch (ThreadAbortException ex)
            {
                Logs.LogInfo("寻址线程错误！", ex);
                PublicAPI.ReturnUIApp();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("寻址错误！", ex);
                PublicAPI.ReturnUIApp();
            }
        }
        #endregion 完成

        private static byte[] fungetms()
        {

            // Builds a 44-byte D2 request whose data bytes are fixed constants rather than built
            // from any address.
            int a = 44;
            byte[] bytSendData = new byte[a];
            byte bytXor = 0xFF;//异或值
            byte bytCheckValue = 0;//数据效验值
            byte bytOne = 0x01;

            bytSendData[0] = 0xFE;
            bytSendData[1] = 0xAA;
            bytSendData[2] = 0x60;
            bytSendData[3] = 0x00;
            bytSendData[4] = 0x00;
            bytSendData[5] = 0x80;

            //DATA
            bytSendData[6] = 0xD2;  //D2读取MS数据
            bytSendData[7] = 0x20;
            bytSendData[8] = 0x30;
            bytSendData[9] = 0x36;
            bytSendData[10] = 0x30;
            bytSendData[11] = 0x30;
            bytSendData[12] = 0x30;
            bytSendData[13] = 0x30;
            bytSendData[14] = 0x00;
            bytSendData[15] = 0x00;
            bytSendData[16] = 0x30;
            bytSendData[17] = 0x00;
            bytSendData[18] = 0x00;
            bytSendData[19] = 0x30;
            bytSendData[20] = 0x30;
            bytSendData[21] = 0x00;
            bytSendData[22] = 0x00;
            bytSendData[23] = 0x20;
            bytSendData[24] = 0x00;
            bytSendData[25] = 0x00;
            bytSendData[26] = 0x30;
            bytSendData[27] = 0x30;
            bytSendData[28] = 0x33;
            bytSendData[29] = 0x30;


            // Clears indexes 30..40 so the checksum over 2..40 sees zeros there.
            for (int i = 30; i < a - 3; i++)
            {
                bytSendData[i] = 0x00;
            }

            for (int i = 2; i < a - 3; i++)
            {
                bytCheckValue += bytSendData[i];
            }

            // Uses the same two's-complement check as the 20-byte frames, but summed over indexes
            // 2..40 of a 44-byte frame, with the check byte at index 41.
            bytSendData[a - 3] = (byte)((bytCheckValue ^ bytXor) + bytOne);

            bytSendData[a - 2] = 0x55;
            bytSendData[a - 1] = 0xfe;
            return bytSendData;
        }
        #endregion 完成

        #region 得到室外机的类型
        /// <summary>
        /// 得到室外机的类型
        /// </summary>
        /// <param name="intHorsePower"></param>
        /// <returns></returns>
        private static E_OutDoorModel funGetOutModel(int intHorsePower)
        {
            // This always returns P4HP, whatever the horsepower passed in.
            return E_OutDoorModel.P4HP;
        }
        #endregion 完成

        #region 解析系统数据
        /// <summary>
        /// 解析系统数据
        /// </summary>
        private static void subAnalyticData()
        {
            // This method does not clear G_boolAnalyticStart when the loop ends.
            PubParameterUnit.G_boolAnalyticStart = true;
            try
            {
                // Frame numbers restart at 1 on every polling run.
                int intFrameNo = 1;
                m_boolAnalyticContinue = true;
                // The loop runs until subLastClear clears the flag. subLastClearRealize then
                // flushes the DB queue and sets m_boolThreadEnd, which subLastClear waits on.
                while (m_boolAnalyticContinue)
                {
                    try
                    {
                        //判断有请求暂停的话，确认完成后跳过这轮操作
                        if (PubParameterUnit.G_boolDiagnosisRequestPause)
                        {
                            // The loop acknowledges a diagnosis pause by setting the success flag,
                            // then sends nothing on the bus and rechecks every 100 ms until the
                            // request is cleared elsewhere. The continue re-tests
                            // m_boolAnalyticContinue, so stopping still works while paused.
                            if (!PubParameterUnit.G_boolDiagnosisRequestPauseSuccess)
                            {
                                PubParameterUnit.G_boolDiagnosisRequestPauseSuccess = true;
                            }

                            //读取暂停间隔
                            Thread.Sleep(100);

                            continue;
                        }

                        if (PubParameterUnit.G_boolFaultReadRequestPause)
                        {
                            // The fault-read pause works the same way but is checked after the
                            // diagnosis pause, so when both are requested only the diagnosis one
                            // is acknowledged until it is cleared.
                            if (!PubParameterUnit.G_boolFaultReadRequestPauseSuccess)
                            {
                                PubParameterUnit.G_boolFaultReadRequestPauseSuccess = true;
                            }

                            //读取暂停间隔
                            Thread.Sleep(100);

                            continue;
                        }

                        #region 有用户操作时
                        // Pending user commands are sent before the next poll. The continue skips
                        // this frame, so the command frames do not interleave with data requests.
                        if (m_boolHaveOperate)
                        {
                            // subOperateRealize drains the whole queue before returning, so
                            // several queued commands are all sent before the next data request.
                            subOperateRealize();
                            continue;
                        }
                        #endregion

                        // The frame number advances only when a frame was parsed and queued, so
                        // failed frames leave no gap in the numbers.
                        if (funAnalytic(intFrameNo))
                        {
                            intFrameNo++;
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception in one pass is logged and the next pass starts; the frame
                        // number does not advance.
                        Logs.LogInfo("解析错误！", ex);
                    }

                }

                subLastClearRealize();
            }
            catch (ThreadAbortException ex)
            {
                Logs.LogInfo("解析线程错误！", ex);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("解析错误！", ex);
            }
        }
        /// <summary>
        /// 解析所有数据
        /// </summary>
        private static bool funAnalytic(int intFrameNo)
        {
            // Polls one frame: C0 for the system, D2 for MS when present, C1 per ODU and D0 per
            // IDU. It builds the entity lists, pushes a clone to the UI queue and, depending on
            // the trigger state, queues SQL. It returns false only when system parsing, UI
            // queueing or SQL building throws; failures in the MS, ODU or IDU sections are logged
            // and the frame still counts.
            try
            {
                // dicData uses the same keys as m_dicSystemAddress, and subTriggerCheck and
                // subJoinDBInsertString index it by those keys.
                Dictionary<string, object> dicData = new Dictionary<string, object>();

                List<SystemEntity> lstSystemEntity = new List<SystemEntity>();
                List<MSEntity> lstMSEntity = new List<MSEntity>();
                List<OutDoorEntity> lstOutDoorEntity = new List<OutDoorEntity>();
                List<InDoorEntity> lstInDoorEntity = new List<InDoorEntity>();



                // One SystemEntity per frame; the ODU section later copies SPS and MutSta into it
                // from the header ODU.
                SystemEntity seSystemEntity = new SystemEntity();

                #region 获取系统数据
                // Built from the system reply and keyed by ODU offset; the ODU section reads it
                // for ODUHave, ONOFF, Fsta and FP. It stays empty when the system reply is
                // missing.
                Dictionary<int, structToODU> dicTOUO = new Dictionary<int, structToODU>();
                int intTotalDischargePressureTemp = 0;
                int intTotalDischargePressure = 0;

                // These diagnosis values are filled only from the header ODU while
                // P_boolFillDiagnosisData is set; otherwise they stay 0.
                float sngT2 = 0; float sngT3 = 0; float sngT5 = 0; float sngT6 = 0; float sngT7 = 0;
                int intCF1 = 0; int intCF2 = 0; int intCF3 = 0;
                int intWSG1 = 0; int intWSG2 = 0; float sngT71 = 0; float sngT72 = 0; float sngT73 = 0;
                string strFP = "";
                List<double> lstT2C = new List<double>();
                // Filled from MS 0's Tps3 in the MS section, which runs before the IDU section
                // that reads it. It stays 0 when there is no MS data.
                int intODUT3 = 0;
                try
                {
                    byte[] bytSystemData = funGetSendData(m_intSelectSystem, m_intSelectSystemAddress, "C0");

                    byte[] bytReceive = new byte[44];

                    if (clsPortFilter.funReceiveData(bytSystemData, bytReceive, 44))
                    {
                        seSystemEntity.DataHave = true;
                        // In replies the system index sits at byte 3 and the bus address at byte
                        // 2.
                        seSystemEntity.RefSys_Address = (int)bytReceive[3];
                        seSystemEntity.Address = (int)bytReceive[2];
                        // These three use funGetTempM2A50Fa, which decodes only in Celsius and
                        // leaves the raw byte otherwise. They are not rounded, so a Celsius value
                        // can end in .5.
                        seSystemEntity.T2Ave = funGetTempM2A50Fa(bytReceive[7]).ToString();
                        seSystemEntity.T2BAve = funGetTempM2A50Fa(bytReceive[8]).ToString();
                        seSystemEntity.T2AAve = funGetTempM2A50Fa(bytReceive[9]).ToString();

                        int intTSH = bytReceive[10];

                        // TSH has two encodings. Raw 1..51 maps to -25..25 (raw - 26), and raw
                        // 128..148 maps to -10..10 (raw - 138). Everything else, including 0 and
                        // 52..127, is stored as 0.
                        if (intTSH >= 1 && intTSH <= 51)
                        {
                            seSystemEntity.TSH = intTSH - 26;
                        }
                        else if (intTSH >= 128 && intTSH <= 148)
                        {
                            seSystemEntity.TSH = intTSH - 138;
                        }
                        else
                        {
                            seSystemEntity.TSH = 0;
                        }

                        // The low nibble of byte 11 is the run mode. Bits 4..7 are, in order, the
                        // defrost, oil-return, preheat 1 and preheat 2 flags.
                        seSystemEntity.RM = bytReceive[11] & 0X0F;
                        seSystemEntity.Defrosting = funGetByteBit(bytReceive[11], 4);
                        seSystemEntity.RO = funGetByteBit(bytReceive[11], 5);
                        int intPreheat1 = funGetByteBit(bytReceive[11], 6);
                        int intPreheat2 = funGetByteBit(bytReceive[11], 7);
                        // Preheat is 1 if either preheat bit is set.
                        seSystemEntity.Preheat = (intPreheat1 == 1 || intPreheat2 == 1) ? 1 : 0;
                        seSystemEntity.Preheat1 = intPreheat1;
                        seSystemEntity.Preheat2 = intPreheat2;

                        // Bytes 12 and 13 are single-bit flags read with funGetByteBit; the first
                        // five are stored as numbers and the rest as text.
                        seSystemEntity.SODUFP = funGetByteBit(bytReceive[12], 0);
                        seSystemEntity.EOP = funGetByteBit(bytReceive[12], 1);
                        seSystemEntity.RefDub = funGetByteBit(bytReceive[12], 2);
                        seSystemEntity.HeaDub = funGetByteBit(bytReceive[12], 3);
                        seSystemEntity.SHDI = funGetByteBit(bytReceive[12], 4);
                        seSystemEntity.ResOP = funGetByteBit(bytReceive[12], 5).ToString();
                        seSystemEntity.OTR = funGetByteBit(bytReceive[12], 6).ToString();
                        seSystemEntity.OW = funGetByteBit(bytReceive[12], 7).ToString();
                        seSystemEntity.SCNODU = funGetByteBit(bytReceive[13], 0).ToString();
                        seSystemEntity.TPHSN = funGetByteBit(bytReceive[13], 1).ToString();

                        #region 每个ODU模块工作状态
                        // For ODU n, byte 14 holds on/off in bit n and fan status in bit n+4, so
                        // this layout allows only ODU numbers 0..3. The fault byte for ODU n is at
                        // 36 + n.
                        foreach (int intAddress in m_listODUAddress)
                        {
                            structToODU sODU = new structToODU();
                            sODU.intODUNo = intAddress;
                            // Bit n of byte 14 gives on/off for ODU offset n.
                            sODU.intODUOnOff = funGetByteBit(bytReceive[14], intAddress);
                            sODU.intODUFanStatus = funGetByteBit(bytReceive[14], 4 + intAddress);
                            sODU.strODUFault = funGetFaultCode(bytReceive[36 + intAddress]);
                            // ODUHave repeats bit n of the same byte-24 bitmap that addressing
                            // used to build m_listODUAddress.
                            sODU.intODUHave = funGetByteBit(bytReceive[24], intAddress);
                            dicTOUO.Add(intAddress, sODU);
                        }
                        #endregion 完成

                        seSystemEntity.MEE = bytReceive[15].ToString();
                        // The high-pressure bytes are tenths and the low-pressure bytes
                        // hundredths. For example, 25 gives "2.5" and 85 gives "0.85".
                        seSystemEntity.HPS1 = Math.Round(bytReceive[17] / 10.0, 2).ToString();
                        seSystemEntity.LPS1 = Math.Round(bytReceive[18] / 100.0, 2).ToString();
                        seSystemEntity.HPS2 = Math.Round(bytReceive[19] / 10.0, 2).ToString();
                        seSystemEntity.LPS2 = Math.Round(bytReceive[20] / 100.0, 2).ToString();
                        // T4 is decoded with the (x - 50) / 2 rule, then converted to the display
                        // unit and rounded; for example, raw 80 gives 15 in Celsius and 59 in
                        // Fahrenheit.
                        seSystemEntity.T4 = funGetTempByType(funGetTempM2A50(bytReceive[21])).ToString();

                        int intODUCs = 0;
                        #region ODU实际工作模块
                        // Counts the set bits in 0..3 of the ODU bitmap in byte 24. For example,
                        // 0x05 gives 2 working modules.
                        for (int i = 0; i < 4; i++)
                        {
                            if (funGetByteBit(bytReceive[24], i) == 1)
                            {
                                intODUCs++;
                            }
                        }
                        #endregion 完成

                        seSystemEntity.ODUCs = intODUCs.ToString();
                        // Bit 7 of byte 25 overrides the 3-bit value with 5.
                        if (funGetByteBit(bytReceive[25], 7) == 1)
                        {
                            seSystemEntity.SCS = (5).ToString();
                        }
                        else
                        {
                            // Otherwise SCS is the low three bits, 0..7; for example, 0x03 gives 3
                            // while 0x83 gives 5 through the bit-7 branch.
                            seSystemEntity.SCS = (bytReceive[25] & 0X07).ToString();
                        }

                        seSystemEntity.SCM = bytReceive[27].ToString();
                        seSystemEntity.PM = bytReceive[28].ToString();
                        // Bits 0..6 of byte 29 are flags. PIC, MSS, CFFC and HEC are later copied
                        // into the RHS export ODU rows by subJoinDBInsertString.
                        seSystemEntity.PIC = funGetByteBit(bytReceive[29], 0).ToString();
                        seSystemEntity.MSS = funGetByteBit(bytReceive[29], 1).ToString();
                        seSystemEntity.CFFC = funGetByteBit(bytReceive[29], 2).ToString();
                        seSystemEntity.HEC = funGetByteBit(bytReceive[29], 3).ToString();
                        seSystemEntity.VCP = funGetByteBit(bytReceive[29], 4).ToString();
                        seSystemEntity.MSSTF = funGetByteBit(bytReceive[29], 5).ToString();
                        seSystemEntity.MSF = funGetByteBit(bytReceive[29], 6).ToString();
                        seSystemEntity.Tes = funGetTempByType(funGetTempM2A50(bytReceive[30])).ToString();
                        // Tcs is stored with a plain offset of 25 rather than the (x-50)/2
                        // encoding, so raw 60 is 35 °C.
                        seSystemEntity.Tcs = funGetTempByType(bytReceive[31] - 25).ToString();

                        // The model is decoded again every frame from byte 34, so a change
                        // reported by the unit shows up in ODUTs. m_intSystemModel keeps the value
                        // fixed during addressing.
                        int intSMEEV = bytReceive[34];
                        int intSetSystemModelByBalancePoint;
                        if (PubParameterUnit.G_SystemConfig.CModel == E_SystemModel.AUTO)
                        {
                            intSetSystemModelByBalancePoint = funMatchSystemModel(intSMEEV);
                        }
                        else
                        {
                            intSetSystemModelByBalancePoint = (int)PubParameterUnit.G_SystemConfig.CModel;
                        }
                        // ODUTs drives this frame's tonnage lookup, SV lookups and inverter count
                        // in the ODU section.
                        seSystemEntity.ODUTs = intSetSystemModelByBalancePoint;
                        // IDUCs is the count found at addressing, not a per-frame value.
                        seSystemEntity.IDUCs = m_intIDUNums.ToString();
                        // Bit 5 of byte 40 is the same bit addressing used for G_TemperatureType;
                        // here it is stored as OTS.
                        seSystemEntity.ATC = (bytReceive[40] & 0X0F).ToString();
                        seSystemEntity.OTS = funGetByteBit(bytReceive[40], 5).ToString();
                        seSystemEntity.NCs = funGetByteBit(bytReceive[40], 6).ToString(); ;
                        seSystemEntity.SCTC = funGetByteBit(bytReceive[40], 7).ToString();
                    }
                    else
                    {
                        seSystemEntity.DataHave = false;
                        // When there is no reply, the addresses are taken from the request frame
                        // instead: index 5 is the system index and index 4 is the bus address.
                        seSystemEntity.RefSys_Address = (int)bytSystemData[5];
                        seSystemEntity.Address = (int)bytSystemData[4];
                        Logs.LogInfo("冷媒系统解析未找到！");
                    }

                }
                catch (Exception ex)
                {
                    Logs.LogInfo("解析冷媒系统出错！", ex);
                    // A failure in the system section aborts the whole frame, so its number is
                    // reused on the next pass.
                    return false;
                }

                #endregion 完成

                #region 获取MS数据
                // MS data is read only if addressing found at least MS address 0. One D2 reply
                // covers all three MS addresses.
                if (m_intHaveMS > 0)
                {
                    try
                    {
                        byte[] bytMSData = funGetSendData(m_intSelectSystem, m_intSelectSystemAddress, "D2");

                        byte[] bytReceive = new byte[44];

                        if (clsPortFilter.funReceiveData(bytMSData, bytReceive, 44))
                        {
                            // MS rows are added in the order of m_listMSAddress, that is 0, then
                            // 1, then 2.
                            foreach (int intAddress in m_listMSAddress)
                            {
                                if (intAddress == 0)
                                {
                                    MSEntity msME = new MSEntity();
                                    msME.DataHave = true;
                                    msME.RefSys_Address = (int)bytReceive[3];
                                    msME.Address = 0;
                                    // MS 0 uses bytes 7..13. MS 1 uses bytes 16, 19 and 20, and MS
                                    // 2 uses bytes 23, 26 and 27. Byte 28 holds the valve bits for
                                    // all three.
                                    msME.MHP1 = Math.Round(bytReceive[7] / 10.0, 2).ToString();
                                    // Tps values come from the clsMSFind tables, keyed by the raw
                                    // pressure byte. HIGT is used for the two bytes scaled in
                                    // tenths and LOW for the byte scaled in hundredths.
                                    msME.Tps1 = funGetTempByType(clsMSFind.funGetMSTpsProperty(bytReceive[7], M_IT_Code.HIGT.ToString())).ToString();  //conversion(t)
                                    msME.MHP2 = Math.Round(bytReceive[8] / 10.0, 2).ToString();
                                    msME.Tps2 = funGetTempByType(clsMSFind.funGetMSTpsProperty(bytReceive[8], M_IT_Code.HIGT.ToString())).ToString(); //conversion(t)
                                    msME.MLP2 = Math.Round(bytReceive[9] / 100.0, 2).ToString();
                                    msME.Tps3 = funGetTempByType(clsMSFind.funGetMSTpsProperty(bytReceive[9], M_IT_Code.LOW.ToString())).ToString(); //conversion(t)
                                    // Module temperatures use (raw - 30) / 2 in integer
                                    // arithmetic, so raw 71 gives 20 and the half degree is
                                    // dropped.
                                    msME.MTM1 = funGetTempByType((bytReceive[10] - 30) / 2).ToString();
                                    msME.MTM2 = funGetTempByType((bytReceive[11] - 30) / 2).ToString();
                                    msME.MTM3 = funGetTempByType((bytReceive[12] - 30) / 2).ToString();
                                    // EXV openings are sent divided by 4, so raw 120 is 480 steps.
                                    msME.MEXV = (bytReceive[13] * 4).ToString();
                                    msME.MSVP = funGetByteBit(bytReceive[28], 0).ToString();
                                    msME.MSVMC = funGetByteBit(bytReceive[28], 4).ToString();
                                    msME.MSVME = funGetByteBit(bytReceive[28], 5).ToString();
                                    msME.DSCO = funGetByteBit(bytReceive[28], 7).ToString();
                                    if (clsDiagnosisData.P_boolFillDiagnosisData)//故障记录时，要记录IDU回气过热度，1125
                                    {
                                        // Throws if Tps3 is not an integer string. The outer catch
                                        // then logs it and skips the rest of the MS parsing for
                                        // this frame.
                                        intODUT3 = Convert.ToInt32(msME.Tps3);
                                    }
                                    lstMSEntity.Add(msME);
                                }
                                if (intAddress == 1)
                                {
                                    MSEntity msME = new MSEntity();
                                    msME.DataHave = true;
                                    msME.RefSys_Address = (int)bytReceive[3];
                                    msME.Address = 1;
                                    msME.MLP2 = Math.Round(bytReceive[16] / 100.0, 2).ToString();
                                    msME.Tps3 = funGetTempByType(clsMSFind.funGetMSTpsProperty(bytReceive[16], M_IT_Code.LOW.ToString())).ToString();  //conversion(t)
                                    msME.MTM3 = funGetTempByType((bytReceive[19] - 30) / 2).ToString();
                                    msME.MEXV = (bytReceive[20] * 4).ToString();
                                    msME.MSVP = funGetByteBit(bytReceive[28], 1).ToString();

                                    lstMSEntity.Add(msME);
                                }
                                if (intAddress == 2)
                                {
                                    MSEntity msME = new MSEntity();
                                    msME.DataHave = true;
                                    msME.RefSys_Address = (int)bytReceive[3];
                                    msME.Address = 2;
                                    msME.MLP2 = Math.Round(bytReceive[23] / 100.0, 2).ToString();
                                    msME.Tps3 = funGetTempByType(clsMSFind.funGetMSTpsProperty(bytReceive[23], M_IT_Code.LOW.ToString())).ToString();  //conversion(t)
                                    msME.MTM3 = funGetTempByType((bytReceive[26] - 30) / 2).ToString();
                                    msME.MEXV = (bytReceive[27] * 4).ToString();
                                    msME.MSVP = funGetByteBit(bytReceive[28], 2).ToString();
                                    lstMSEntity.Add(msME);
                                }
                            }
                        }
                        else
                        {
                            // Without a reply, one placeholder per known MS address is added with
                            // DataHave false and the system index as RefSys_Address, so each frame
                            // still stores one row per MS.
                            Logs.LogInfo("MS解析未找到！");

                            foreach (int intAddress in m_listMSAddress)
                            {
                                MSEntity msME = new MSEntity();
                                msME.DataHave = false;
                                msME.RefSys_Address = m_intSelectSystem;
                                msME.Address = intAddress;
                                lstMSEntity.Add(msME);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // An MS failure keeps any rows already added; the ODU and IDU sections
                        // still run.
                        Logs.LogInfo("解析MS出错！", ex);
                    }
                }
                #endregion 完成

                #region 获取ODU数据
                try
                {
                    foreach (int intAddress in m_listODUAddress)
                    {
                        OutDoorEntity odeODU = new OutDoorEntity();
                        byte[] bytODUData = funGetSendData(m_intSelectSystem, (m_intSelectSystemAddress + intAddress), "C1");

                        byte[] bytReceive = new byte[44];

                        if (clsPortFilter.funReceiveData(bytODUData, bytReceive, 44))
                        {
                            odeODU.DataHave = true;
                            if (intAddress == 0)
                                odeODU.IsHeader = true;
                            else
                                odeODU.IsHeader = false;

                            odeODU.RefSys_Address = (int)bytReceive[3];
                            odeODU.Address = (int)bytReceive[2];

                            odeODU.OET = funGetTempByType(funGetTempM2A50(bytReceive[7])).ToString();
                            odeODU.CT = funGetTempByType(funGetTempM2A50(bytReceive[8])).ToString();

                            // In 制热结构 systems T3A and T3C are not read separately; they copy CT.
                            if (m_dicSystemAddress["SYSTEM"][0].SystemModelEnum == E_SystemModel.RHS)//制热结构时，T3与CT一致
                            {
                                odeODU.T3A = odeODU.CT;
                                odeODU.T3C = odeODU.CT;
                            }
                            // The five Ele values and RER are stored as raw byte text.
                            odeODU.Ele1 = bytReceive[9].ToString();
                            odeODU.Ele2 = bytReceive[10].ToString();
                            odeODU.Ele3 = bytReceive[11].ToString();
                            odeODU.Ele4 = bytReceive[12].ToString();
                            odeODU.Ele5 = bytReceive[13].ToString();
                            // T71 through TC use a plain offset of 25 before the display
                            // conversion, so raw 60 is 35 in Celsius.
                            odeODU.T71 = funGetTempByType(bytReceive[14] - 25).ToString();
                            odeODU.T72 = funGetTempByType(bytReceive[15] - 25).ToString();
                            odeODU.T73 = funGetTempByType(bytReceive[16] - 25).ToString();
                            odeODU.T74 = funGetTempByType(bytReceive[17] - 25).ToString();
                            odeODU.T75 = funGetTempByType(bytReceive[18] - 25).ToString();
                            odeODU.CFT = funGetTempByType(bytReceive[19] - 25).ToString();
                            odeODU.TC = funGetTempByType(bytReceive[20] - 25).ToString();
                            odeODU.TE = funGetTempByType(funGetTempM2A50(bytReceive[21])).ToString();

                            // Same scaling as the system pressures, HP in tenths and LP in
                            // hundredths, so 30 gives 3 and 42 gives 0.42.
                            odeODU.HP = Math.Round(bytReceive[22] / 10.0, 2).ToString();
                            odeODU.LP = Math.Round(bytReceive[23] / 100.0, 2).ToString();

                            odeODU.MHP = bytReceive[24].ToString();

                            // Tonnage uses this frame's ODUTs, while addressing used
                            // m_intSystemModel; both pass the E_SystemModel member name.
                            int intODUTon = clsHPToTon.funGetTonProperty(bytReceive[24], ((E_SystemModel)seSystemEntity.ODUTs).ToString());

                            odeODU.ODUTon = intODUTon.ToString();

                            // Sums the raw horsepower bytes and the looked-up tonnage across the
                            // replying ODUs. These totals go into the system row as SCT and SCTon.
                            intTotalDischargePressureTemp += bytReceive[24];
                            intTotalDischargePressure += intODUTon;
                            odeODU.RER = bytReceive[25].ToString();

                            // 制冷结构 stores SPS in bits 2..3 and MutSta in bits 0..1 of byte 26; the
                            // other models swap them. For example, 0x09 gives SPS 2 and MutSta 1
                            // in 制冷结构, and SPS 1 and MutSta 2 otherwise.
                            if (m_dicSystemAddress["SYSTEM"][0].SystemModelEnum == E_SystemModel.RB)
                            {
                                odeODU.SPS = ((bytReceive[26] & 0X0C) / 4).ToString();
                                odeODU.MutSta = (bytReceive[26] & 0X03).ToString();
                            }
                            else
                            {
                                odeODU.SPS = (bytReceive[26] & 0X03).ToString();
                                odeODU.MutSta = ((bytReceive[26] & 0X0C) / 4).ToString();

                            }


                            // Only the header ODU (offset 0) copies its SPS and MutSta up to the
                            // system row.
                            if (intAddress == 0)
                            {
                                seSystemEntity.SPS = odeODU.SPS;
                                seSystemEntity.MutSta = odeODU.MutSta;
                            }

                            odeODU.MSPRO = funGetByteBit(bytReceive[26], 5).ToString();
                            odeODU.CPDT = funGetByteBit(bytReceive[26], 6).ToString();
                            odeODU.NMS = funGetByteBit(bytReceive[26], 7).ToString();

                            #region programming判断
                            // Bit 7 of byte 27 is set only when the low 7 bits carry a valid CODQ;
                            // otherwise CODQ is reported as 0.
                            if (funGetByteBit(bytReceive[27], 7) == 1)
                            {
                                odeODU.CODQ = ((bytReceive[27] & 0X7F)).ToString();
                            }
                            else
                                odeODU.CODQ = (0).ToString();

                            // UPSta stores the same bit 7 that gates CODQ above.
                            odeODU.UPSta = funGetByteBit(bytReceive[27], 7).ToString();
                            #endregion 完成

                            odeODU.CF1 = bytReceive[28].ToString();
                            odeODU.CF2 = bytReceive[29].ToString();
                            // CF3 depends on the RER band. 0..33 gives 0. 34..42 uses table 1, but
                            // only when CF1 is below 35. 43..148 uses table 2. Anything else gives
                            // 0.
                            int intRER = Convert.ToInt32(odeODU.RER);
                            // For example, RER 40 with CF1 30 uses table 1, while RER 40 with CF1
                            // 50 fails the CF1 test, is not in 43..148, and ends with CF3 0.
                            if (intRER <= 33)
                            {
                                odeODU.CF3 = 0.ToString();
                            }
                            else if (intRER >= 34 && intRER <= 42 && (Convert.ToInt32(odeODU.CF1)) < 35)
                            {
                                odeODU.CF3 = clsCF3Find.funGetINV3Property(intRER, 1).ToString();
                            }
                            else if (intRER >= 43 && intRER <= 148)
                            {
                                odeODU.CF3 = clsCF3Find.funGetINV3Property(intRER, 2).ToString();
                            }
                            else
                                odeODU.CF3 = 0.ToString();
                            odeODU.EXV1 = (bytReceive[30] * 4).ToString();
                            odeODU.EXV2 = (bytReceive[31] * 4).ToString();
                            odeODU.WSG1 = (bytReceive[32]).ToString();
                            odeODU.WSG2 = (bytReceive[33]).ToString();
                            // Bits 1..5 of byte 34 become ON or OFF text for SV2..SV6 in every
                            // model.
                            odeODU.SV2 = funGetByteBit(bytReceive[34], 1) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                            odeODU.SV3 = funGetByteBit(bytReceive[34], 2) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                            odeODU.SV4 = funGetByteBit(bytReceive[34], 3) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                            odeODU.SV5 = funGetByteBit(bytReceive[34], 4) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                            odeODU.SV6 = funGetByteBit(bytReceive[34], 5) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();

                            // As with SPS, SV1 and SV7 swap bits 0 and 6 between 制冷结构 and the
                            // other models.
                            if (m_dicSystemAddress["SYSTEM"][0].SystemModelEnum == E_SystemModel.RB)
                            {
                                odeODU.SV1 = funGetByteBit(bytReceive[34], 6) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                                odeODU.SV7 = funGetByteBit(bytReceive[34], 0) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();

                            }
                            else
                            {
                                odeODU.SV1 = funGetByteBit(bytReceive[34], 0) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                                odeODU.SV7 = funGetByteBit(bytReceive[34], 6) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();

                            }

                            // Bit 7 is SV8 in every model.
                            odeODU.SV8 = funGetByteBit(bytReceive[34], 7) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                            odeODU.ST1Sta = funGetByteBit(bytReceive[35], 0) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                            // ST2Sta, ST3Sta and SVC keep the E_YOrN number, while ST1Sta and the
                            // CRANK fields are stored as ON or OFF text.
                            odeODU.ST2Sta = funGetByteBit(bytReceive[35], 1).ToString();
                            odeODU.ST3Sta = funGetByteBit(bytReceive[35], 2).ToString();
                            odeODU.SVC = funGetByteBit(bytReceive[35], 5).ToString();
                            odeODU.CRANK1 = funGetByteBit(bytReceive[35], 6) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();
                            odeODU.CRANK2 = funGetByteBit(bytReceive[35], 7) == (int)E_YOrN.Y ? E_OnOff.ON.ToString() : E_OnOff.OFF.ToString();

                            odeODU.T5 = funGetTempByType(funGetTempM2A50(bytReceive[36])).ToString();
                            odeODU.T6 = funGetTempByType(funGetTempM2A50(bytReceive[37])).ToString();
                            odeODU.T7 = funGetTempByType(funGetTempM2A50(bytReceive[38])).ToString();

                            #region 获取数据后要变换的字典
                            #region 由HRHE转换机器类型
                            int intHrhe1 = bytReceive[40];
                            // Every raw HRHE value except 12 is shifted up by one. For example, 3
                            // becomes 4 and 12 stays 12. The shifted value is also the key for the
                            // SV lookups below.
                            if (intHrhe1 != 12)
                            {
                                intHrhe1++;
                            }
                            odeODU.HRHE = intHrhe1.ToString();
                            #endregion 完成
                            #region 故障码 ODUHave,ONOFF,Fsta,FP
                            // The lookup runs only when dicTOUO holds an entry for intAddress.
                            if (dicTOUO.ContainsKey(intAddress))
                            {
                                structToODU sODU = dicTOUO[intAddress];
                                odeODU.ODUHave = sODU.intODUHave.ToString();
                                odeODU.ONOFF = sODU.intODUOnOff.ToString();
                                odeODU.Fsta = sODU.intODUFanStatus.ToString();
                                // A "0" is prefixed to the fault text before storing FP.
                                odeODU.FP = "0" + sODU.strODUFault;
                            }
                            #endregion 完成

                            #region 计算SV并修改SV的切换规则
                            // SV fields are filled only for 制热结构, and only when RM is at or above
                            // 供热. 供热, 除霜 and 供热回油 use model_c; higher modes use model_e.
                            if (seSystemEntity.ODUTs == (int)E_SystemModel.RHS)
                            {
                                // Defrost or oil return is reduced to one flag, which goes into
                                // every SV lookup and into the "--" rule below.
                                int intDefrostAndReoil = (seSystemEntity.Defrosting == 1 || seSystemEntity.RO == 1) ? 1 : 0;   //1为特殊标识

                                #region 数据查找，如果时供热模式
                                // Below 供热 no lookup runs, and the SV fields keep whatever
                                // OutDoorEntity starts with unless the rules below overwrite them.
                                if (seSystemEntity.RM >= (int)E_RunModelA.供热)
                                {
                                    if (seSystemEntity.RM == (int)E_RunModelA.供热 || seSystemEntity.RM == (int)E_RunModelA.除霜 ||
                                        seSystemEntity.RM == (int)E_RunModelA.供热回油)
                                    {
                                        // model_c and model_e select the SV model key. The
                                        // remaining lookups use fixed keys with the same tonnage,
                                        // shifted HRHE and defrost flag.
                                        odeODU.SVModel = clsSVFind.funGetSVProperty("model_c", intODUTon, intHrhe1, intDefrostAndReoil);
                                    }
                                    else
                                    {
                                        odeODU.SVModel = clsSVFind.funGetSVProperty("model_e", intODUTon, intHrhe1, intDefrostAndReoil);
                                    }
                                    odeODU.SV3a = clsSVFind.funGetSVProperty("SV3a", intODUTon, intHrhe1, intDefrostAndReoil);
                                    odeODU.SV3b = clsSVFind.funGetSVProperty("SV3b", intODUTon, intHrhe1, intDefrostAndReoil);
                                    odeODU.SV3c = clsSVFind.funGetSVProperty("SV3c", intODUTon, intHrhe1, intDefrostAndReoil);
                                    odeODU.SV3d = clsSVFind.funGetSVProperty("SV3d", intODUTon, intHrhe1, intDefrostAndReoil);
                                    odeODU.SV3e = clsSVFind.funGetSVProperty("SV3e", intODUTon, intHrhe1, intDefrostAndReoil);
                                    odeODU.SV5s = clsSVFind.funGetSVProperty("SV5", intODUTon, intHrhe1, intDefrostAndReoil);
                                    odeODU.SVAbility = clsSVFind.funGetSVProperty("ability", intODUTon, intHrhe1, intDefrostAndReoil);
                                }
                                #endregion

                                //数据库无法查找数据,或者除霜回油，则不显示
                                if ((((odeODU.SVModel == "") || odeODU.SVModel == null) && (intDefrostAndReoil == 0)) || (intDefrostAndReoil == 1 && odeODU.SVModel == "NOSV"))
                                {
                                    odeODU.SV3a = "--";
                                    odeODU.SV3b = "--";
                                    odeODU.SV3c = "--";
                                    odeODU.SV3d = "--";
                                    odeODU.SV3e = "--";
                                    odeODU.SV5s = "--";
                                    odeODU.SVAbility = "--";
                                }

                                //Stop模式
                                if (seSystemEntity.RM == (int)E_RunModelA.Stop)
                                {
                                    odeODU.SV3a = E_OnOff.OFF.ToString();
                                    odeODU.SV3b = E_OnOff.OFF.ToString();
                                    odeODU.SV3c = E_OnOff.OFF.ToString();
                                    odeODU.SV3d = E_OnOff.OFF.ToString();
                                    odeODU.SV3e = E_OnOff.OFF.ToString();
                                    odeODU.SV5s = E_OnOff.OFF.ToString();
                                }

                            }
                            #endregion

                            #region 所属主机编号
                            // Each ODU row carries the system's per-frame model code as text.
                            odeODU.ODUTs = seSystemEntity.ODUTs.ToString();
                            #endregion

                            #region 小机模块查找
                            odeODU.OutDoorModel = funGetOutModel(intODUTon);
                            #endregion

                            // Inverter count by model. In 制热结构 it is 3 above 24 HP; at 24 HP or
                            // below it is 2 for 12..20 ton and 1 otherwise. In 制冷结构 it is 2 from
                            // 14 HP up. In 热回收结构 it is 1.
                            if (seSystemEntity.ODUTs == (int)E_SystemModel.RHS)
                            {
                                // MHP and ODUTon are parsed back from the strings set above. For
                                // example, an RHS unit with MHP 20 and ODUTon 16 has 2 inverters,
                                // MHP 20 with ODUTon 8 has 1, and MHP 30 has 3.
                                if (Convert.ToInt32(odeODU.MHP) <= 24)
                                {
                                    odeODU.INVCount = (Convert.ToInt32(odeODU.ODUTon) >= 12 && Convert.ToInt32(odeODU.ODUTon) <= 20) ? 2 : 1;
                                }
                                else
                                    odeODU.INVCount = 3;
                            }
                            else if (seSystemEntity.ODUTs == (int)E_SystemModel.RB)
                            {
                                // For RB, MHP 14 or more gives 2; MHP 12, for example, gives 1 and
                                // then clears the second-compressor fields.
                                odeODU.INVCount = Convert.ToInt32(odeODU.MHP) >= 14 ? 2 : 1;
                                // A single-inverter 制冷结构 unit has its second-compressor fields set
                                // to null, so they are stored as empty text.
                                if (odeODU.INVCount == 1)
                                {
                                    odeODU.CF2 = null;
                                    odeODU.CRANK2 = null;
                                    odeODU.Ele2 = null;
                                    odeODU.T72 = null;
                                }
                            }
                            else if (seSystemEntity.ODUTs == (int)E_SystemModel.XDL)
                            {
                                odeODU.INVCount = 1;
                            }


                            // The global only ever grows, so it keeps the largest inverter count
                            // seen over the whole session.
                            if (PubParameterUnit.OutDoor_INV_Count <= odeODU.INVCount)
                            {
                                PubParameterUnit.OutDoor_INV_Count = odeODU.INVCount;
                            }

                            // Each ODU row gets the system's run mode from this frame.
                            odeODU.ODURunModel = seSystemEntity.RM;
                            lstOutDoorEntity.Add(odeODU);


                            //故障记录要采集此次的密度为1的数据 ，1125
                            if (clsDiagnosisData.P_boolFillDiagnosisData)
                            {
                                // Only the header ODU supplies the single row of values used for
                                // the diagnosis record.
                                if (intAddress == 0)
                                {
                                    // TE fills the diagnosis T2 slot and TC the T3 slot;
                                    // funGetTempC turns the display values back to Celsius.
                                    sngT2 = funGetTempC(Convert.ToSingle(odeODU.TE));

                                    sngT3 = funGetTempC(Convert.ToSingle(odeODU.TC));

                                    sngT5 = Convert.ToSingle(odeODU.T5);

                                    sngT6 = Convert.ToSingle(odeODU.T6);

                                    sngT7 = Convert.ToSingle(odeODU.T7);

                                    // The LogInfo markers show how far these conversions got; a
                                    // conversion that throws ends the ODU section through its
                                    // catch.
                                    LogUnit.Logs.LogInfo("d T7");

                                    intCF1 = Convert.ToInt32(odeODU.CF1);

                                    intCF2 = Convert.ToInt32(odeODU.CF2);

                                    intCF3 = Convert.ToInt32(odeODU.CF3);

                                    LogUnit.Logs.LogInfo("d CF3");

                                    intWSG1 = Convert.ToInt32(odeODU.WSG1);

                                    intWSG2 = Convert.ToInt32(odeODU.WSG2);

                                    sngT71 = funGetTempC(Convert.ToSingle(odeODU.T71));

                                    sngT72 = funGetTempC(Convert.ToSingle(odeODU.T72));

                                    sngT73 = funGetTempC(Convert.ToSingle(odeODU.T73));

                                    LogUnit.Logs.LogInfo("d T73");

                                    strFP = odeODU.FP;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            Logs.LogInfo("ODU未找到！");
                            odeODU.DataHave = false;
                            // Same fallback as the system row: the addresses come from the request
                            // frame.
                            odeODU.RefSys_Address = (int)bytODUData[5];
                            odeODU.Address = (int)bytODUData[4];
                            lstOutDoorEntity.Add(odeODU);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception here ends the ODU section for this frame. ODU rows added so far
                    // stay in the list, and the frame is still stored.
                    Logs.LogInfo("ODU解析错误！", ex);
                }
                #endregion 完成

                #region  获取IDU数据
                try
                {
                    // These two totals become IDU_OCs and IDUHp, which are set only if the loop
                    // finishes without an exception.
                    int intIDUOperationNum = 0;//室内机运行数量
                    float sngHP = 0;
                    foreach (int intAddress in m_listIDUAddress)
                    {
                        InDoorEntity ideIDU = new InDoorEntity();
                        byte[] bytIDUData = funGetSendData(m_intSelectSystem, intAddress, "D0");

                        byte[] bytReceive = new byte[36];

                        if (clsPortFilter.funReceiveData(bytIDUData, bytReceive, 36))
                        {
                            ideIDU.DataHave = true;
                            ideIDU.RefSys_Address = (int)bytReceive[3];
                            ideIDU.Address = (int)bytReceive[2];

                            ideIDU.AUTO = funGetByteBit(bytReceive[7], 7).ToString();
                            // When the auto bit (bit 7) is set, RunModel is forced to 自动;
                            // otherwise it is the low nibble. The picture mode always uses the low
                            // 3 bits only.
                            if (funGetByteBit(bytReceive[7], 7) == (int)E_OnOff.ON)
                            {
                                ideIDU.RunModel = (int)E_RunModelI.自动;
                            }
                            else
                                ideIDU.RunModel = bytReceive[7] & 0X0F;
                            ideIDU.RunModelForPicture = bytReceive[7] & 0X07;
                            // Any nonzero run mode counts the IDU as operating.
                            if (ideIDU.RunModel > 0)
                            {
                                intIDUOperationNum++;
                            }

                            ideIDU.ONOFF = funGetByteBit(bytReceive[7], 6).ToString();
                            // Bit 7 of byte 8 means pulse fan control. Otherwise low bits 0x07
                            // mean auto, with the speed in bits 3..6. Bits 3..6 all set (0x78)
                            // mean manual, with the speed in bits 0..2. Any other pattern leaves
                            // WSM unset and shows WSP as "--".
                            if (funGetByteBit(bytReceive[8], 7) == 1)
                            {
                                ideIDU.WSM = ((int)E_WindSpeedModel.Pulse).ToString();
                                ideIDU.WSP = ((int)E_WindSpeedPulse.Pulse).ToString();
                            }
                            else
                            {
                                // intSpeedType stays -1 when neither pattern matches, so the
                                // switch falls to "--". For example, 0x17 has 0x07 in its low
                                // bits, so it is Auto with speed 0x10 / 8 = 2, which is then
                                // matched against E_WindSpeedSource.
                                int intSpeedType = -1;
                                if ((bytReceive[8] & 0X07) == 0x07)
                                {
                                    ideIDU.WSM = ((int)E_WindSpeedModel.Auto).ToString();
                                    intSpeedType = (bytReceive[8] & 0X78) / 0X08;
                                }
                                else if ((bytReceive[8] & 0X78) == 0X78)
                                {
                                    ideIDU.WSM = ((int)E_WindSpeedModel.Manual).ToString();
                                    intSpeedType = (bytReceive[8] & 0X07);
                                }

                                switch (intSpeedType)
                                {
                                    case (int)E_WindSpeedSource.SpeedCodeMax:
                                        ideIDU.WSP = ((int)E_WindSpeedPulse.SpeedCodeMax).ToString();
                                        break;
                                    case (int)E_WindSpeedSource.Speed0110:
                                        ideIDU.WSP = ((int)E_WindSpeedPulse.Speed0110).ToString();
                                        break;
                                    case (int)E_WindSpeedSource.Speed0120:
                                        ideIDU.WSP = ((int)E_WindSpeedPulse.Speed0120).ToString();
                                        break;
                                    case (int)E_WindSpeedSource.Speed0140:
                                        ideIDU.WSP = ((int)E_WindSpeedPulse.Speed0140).ToString();
                                        break;
                                    default:
                                        ideIDU.WSP = "--";
                                        break;
                                }
                            }
                            // T2, T2B and T2A use funGetTempM2A50Fa and keep their fractions,
                            // unlike T1 below.
                            ideIDU.T2 = funGetTempM2A50Fa(bytReceive[9]).ToString();
                            ideIDU.T2B = funGetTempM2A50Fa(bytReceive[10]).ToString();
                            ideIDU.T2A = funGetTempM2A50Fa(bytReceive[11]).ToString();

                            // The high nibble is masked but not shifted, so 0x30 gives 48 and the
                            // fraction becomes "0.48". The (int) cast on the next line then drops
                            // the fraction after conversion.
                            string strDecimal = "0." + (bytReceive[28] & 0xF0).ToString();
                            float sngDecimalValue = Convert.ToSingle(strDecimal);
                            // For example, byte 12 = 80 with fraction 0.48 gives (80.48 - 50) / 2
                            // = 15.24 in Celsius, stored as 15; in Fahrenheit mode the raw 80.48
                            // becomes 80.
                            ideIDU.T1 = ((int)funGetTempM2A50Fa(bytReceive[12] + sngDecimalValue)).ToString();

                            // Bytes 17, 18 and 19 carry 24 single-bit flags, each stored as its
                            // E_YOrN number in text.
                            ideIDU.RCL = funGetByteBit(bytReceive[17], 0).ToString();
                            ideIDU.XYEL = funGetByteBit(bytReceive[17], 1).ToString();
                            ideIDU.ACONL = funGetByteBit(bytReceive[17], 2).ToString();
                            ideIDU.ACOFFL = funGetByteBit(bytReceive[17], 3).ToString();
                            ideIDU.RTL = funGetByteBit(bytReceive[17], 4).ToString();
                            ideIDU.HTL = funGetByteBit(bytReceive[17], 5).ToString();
                            ideIDU.REFL = funGetByteBit(bytReceive[17], 6).ToString();
                            ideIDU.HEAL = funGetByteBit(bytReceive[17], 7).ToString();
                            ideIDU.WSL = funGetByteBit(bytReceive[18], 0).ToString();
                            ideIDU.SWIL = funGetByteBit(bytReceive[18], 1).ToString();
                            ideIDU.ECOP = funGetByteBit(bytReceive[18], 2).ToString();
                            ideIDU.EAH = funGetByteBit(bytReceive[18], 3).ToString();
                            ideIDU.UDS = funGetByteBit(bytReceive[18], 4).ToString();
                            ideIDU.LRS = funGetByteBit(bytReceive[18], 5).ToString();
                            ideIDU.WPP = funGetByteBit(bytReceive[18], 6).ToString();
                            ideIDU.CS = funGetByteBit(bytReceive[18], 7).ToString();
                            ideIDU.VIP = funGetByteBit(bytReceive[19], 0).ToString();
                            ideIDU.MOP = funGetByteBit(bytReceive[19], 1).ToString();
                            ideIDU.WYF = funGetByteBit(bytReceive[19], 2).ToString();
                            ideIDU.DV = funGetByteBit(bytReceive[19], 3).ToString();
                            ideIDU.TMs = funGetByteBit(bytReceive[19], 4).ToString();
                            ideIDU.AE = funGetByteBit(bytReceive[19], 5).ToString();
                            ideIDU.MC = funGetByteBit(bytReceive[19], 6).ToString();
                            ideIDU.ATSF = funGetByteBit(bytReceive[19], 7).ToString();
                            ideIDU.WGL = bytReceive[20].ToString();

                            // Bit 7 adds half a degree. For example, 0x99 gives "25.5".
                            int intDSPRT = bytReceive[21] & 0X7F;

                            if (funGetByteBit(bytReceive[21], 7) == 1)
                            {
                                ideIDU.DSPRT = intDSPRT.ToString() + ".5";
                            }
                            else
                            {
                                ideIDU.DSPRT = intDSPRT.ToString();
                            }

                            // DSPHT follows the same half-degree rule as DSPRT; for example, 0x16
                            // gives "22".
                            int intDSPHT = bytReceive[22] & 0X7F;
                            if (funGetByteBit(bytReceive[22], 7) == 1)
                            {
                                ideIDU.DSPHT = intDSPHT.ToString() + ".5";
                            }
                            else
                            {
                                ideIDU.DSPHT = intDSPHT.ToString();
                            }

                            // ONOFF is compared as text with E_YOrN.Y because it was stored from
                            // funGetByteBit as a number string.
                            if (ideIDU.ONOFF == ((int)E_YOrN.Y).ToString())
                            {
                                int intReqCap1 = bytReceive[23];
                                int intReqCap2 = bytReceive[24];
                                // Required capacity is high × 256 + low. For example, bytes 1 and
                                // 44 give 300. An IDU that is off reports E_DataDefault.None
                                // instead.
                                ideIDU.ReqCap = (intReqCap1 * (0xFF + 1) + intReqCap2).ToString();
                            }
                            else
                                ideIDU.ReqCap = ((int)E_DataDefault.None).ToString();

                            ideIDU.RLTLL = bytReceive[25].ToString();
                            ideIDU.HLTUL = bytReceive[26].ToString();
                            // Bit 3 of byte 27 is not read.
                            ideIDU.SHDI = funGetByteBit(bytReceive[27], 0).ToString();
                            ideIDU.GAFI = funGetByteBit(bytReceive[27], 1).ToString();
                            ideIDU.MAXA = funGetByteBit(bytReceive[27], 2).ToString();
                            ideIDU.MSF = funGetByteBit(bytReceive[27], 4).ToString();
                            ideIDU.HF = funGetByteBit(bytReceive[27], 5).ToString();
                            ideIDU.ODUFI = funGetByteBit(bytReceive[27], 6).ToString();
                            ideIDU.ODUG = funGetByteBit(bytReceive[27], 7).ToString();
                            // WCG is the low nibble of byte 28, whose high nibble supplied T1's
                            // fraction above.
                            ideIDU.WCG = (bytReceive[28] & 0x0F).ToString();

                            int intIDUType = bytReceive[29];
                            // Type codes not defined in E_InDoorModel are stored as the enum
                            // default, so the name lookup at export does not see unknown values.
                            bool boolBefind = Enum.IsDefined(typeof(E_InDoorModel), intIDUType);
                            if (boolBefind)
                            {
                                ideIDU.IDUTypes = intIDUType;
                            }
                            else
                            {
                                ideIDU.IDUTypes = (int)default(E_InDoorModel);
                            }

                            //IDU主动上报过来的值乘以2才是冷媒流量值
                            ideIDU.EXV = (bytReceive[30] * 2).ToString();

                            string strIDUFP = funGetFaultCode(bytReceive[31]);
                            // An IDU fault code that decodes as "E0" is shown as "DD".
                            if (strIDUFP == "E0")
                                strIDUFP = "DD";
                            ideIDU.FP = strIDUFP;

                            // The raw byte 32 is kept in IDUHP2, while IDHPs and the system total
                            // use its KBtu value from p_funGetIDUHpKBtuByUnit.
                            ideIDU.IDUHP2 = bytReceive[32];
                            ideIDU.IDHPs = PubMethodUnit.p_funGetIDUHpKBtuByUnit(bytReceive[32]).ToString();

                            sngHP += PubMethodUnit.p_funGetIDUHpKBtuByUnit(bytReceive[32]);
                            lstInDoorEntity.Add(ideIDU);

                            #region 参与故障记录的IDU T2Bc计算，所有IDU平均，在回填的时候要记录某个IDU 1125
                            if (clsDiagnosisData.P_boolFillDiagnosisData)
                            {
                                // Per IDU this takes T2B - min(T2A, T1 - 1, ODU T3 + 3). The
                                // diagnosis record stores the average over IDUs. For example, T2B
                                // 10 with T2A 5, T1 8 and T3 0 gives 10 - 3 = 7.
                                List<double> lstT2B_T2c = new List<double>();

                                LogUnit.Logs.LogInfo("T2A " + ideIDU.T2A);

                                lstT2B_T2c.Add(Convert.ToDouble(ideIDU.T2A));
                                lstT2B_T2c.Add(Convert.ToDouble(ideIDU.T1) - 1);//IDU进气温度
                                lstT2B_T2c.Add(intODUT3 + 3);  //intODUT3是室外机回气过热度的数据

                                lstT2C.Add(Convert.ToDouble(ideIDU.T2B) - lstT2B_T2c.Min());
                            }

                            #endregion 完成
                        }
                        else
                        {
                            // Uses the same request-frame fallback as the system and ODU rows.
                            Logs.LogInfo("IDU " + intAddress + " 未找到!");
                            ideIDU.DataHave = false;
                            ideIDU.RefSys_Address = (int)bytIDUData[5];
                            ideIDU.Address = (int)bytIDUData[4];
                            lstInDoorEntity.Add(ideIDU);
                        }
                    }
                    // When the IDU loop throws, these two lines are skipped and IDU_OCs and IDUHp
                    // stay unset for that frame.
                    seSystemEntity.IDU_OCs = intIDUOperationNum.ToString();
                    seSystemEntity.IDUHp = Math.Round(sngHP, 3).ToString();

                }
                catch (Exception ex)
                {
                    Logs.LogInfo("IDU解析错误！", ex);
                }
                #endregion 完成

                #region 数据保存到内存中0
                if (clsDiagnosisData.P_boolFillDiagnosisData)
                {
                    // The id rises by one for every frame recorded while P_boolFillDiagnosisData
                    // is set.
                    clsDiagnosisData.P_intDiagnosisDataId += 1;

                    // For example, T2C values 7 and 5 average to 6; with no IDU values the average
                    // is 0.
                    float sngAveT2C = 0;
                    //取平均
                    if (lstT2C.Count > 0)
                        sngAveT2C = Convert.ToSingle(lstT2C.Sum() / lstT2C.Count());
                    else
                        sngAveT2C = 0;

                    // Tes, Tcs and T4 are held in display units, so funGetTempC converts them back
                    // to Celsius for the record.
                    clsDiagnosisData.subInsertDiagnosisDataRow(clsDiagnosisData.P_intDiagnosisDataId, sngT2, sngT3,
                        funGetTempC(Convert.ToSingle(seSystemEntity.Tes)), funGetTempC(Convert.ToSingle(seSystemEntity.Tcs)),
                        funGetTempC(Convert.ToSingle(seSystemEntity.T4)), sngT5, sngT6, sngT7, intCF1, intCF2,
                        intCF3, intWSG1, intWSG2, sngT71, sngT72, sngT73, strFP, sngAveT2C);
                }
                #endregion 完成

                DateTime dtFillTime = new DateTime();

                #region 设置队列并显示数据
                try
                {
                    // Every row of this frame gets the same timestamp, which subTriggeredDo's time
                    // window later matches against.
                    dtFillTime = DateTime.Now;
                    // The first frame of the run fixes the application start time.
                    if (intFrameNo == 1)
                    {
                        PubParameterUnit.AppStartDate = dtFillTime;
                    }
                    seSystemEntity.FrameNo = intFrameNo;
                    seSystemEntity.Date = dtFillTime;
                    seSystemEntity.SCT = intTotalDischargePressureTemp.ToString();
                    seSystemEntity.SCTon = intTotalDischargePressure.ToString();

                    lstSystemEntity.Add(seSystemEntity);

                    if (m_intHaveMS > 0)
                    {
                        foreach (MSEntity msEntity in lstMSEntity)
                        {
                            msEntity.FrameNo = intFrameNo;
                            msEntity.Date = dtFillTime;
                        }
                    }

                    foreach (OutDoorEntity oudEntity in lstOutDoorEntity)
                    {
                        oudEntity.FrameNo = intFrameNo;
                        oudEntity.Date = dtFillTime;
                    }

                    foreach (InDoorEntity indEntity in lstInDoorEntity)
                    {
                        indEntity.FrameNo = intFrameNo;
                        indEntity.Date = dtFillTime;
                    }

                    dicData.Add("SYSTEM", lstSystemEntity);
                    dicData.Add("MS", lstMSEntity);
                    dicData.Add("ODU", lstOutDoorEntity);
                    dicData.Add("IDU", lstInDoorEntity);

                    // The UI receives a clone, so changes on the UI side cannot affect dicData,
                    // which is still used below for the trigger check and the SQL text.
                    PubMethodUnit.SetUIDataQueue((Dictionary<string, object>)PubMethodUnit.Clone(dicData));
                }
                catch (Exception ex)
                {
                    Logs.LogInfo("回填数据出错!", ex);
                    // If queueing for the UI fails, the frame is not stored and its number is
                    // reused.
                    return false;
                }
                #endregion 完成

                #region 触发检查
                // With no trigger every frame is stored. With a trigger, frames go into the Temp_
                // tables until the condition first holds. Then subTriggeredDo switches to the real
                // tables and copies the Temp_ rows from the preceding CTimeInterval minutes, and
                // frames keep going into the real tables until CTimeInterval minutes after the
                // trigger. After that, nothing more is stored for the rest of the run.
                if (m_boolHaveTrigger)//是否有触发
                {
                    if (!m_boolTriggerInsertDBEnd)//没有结束插入数据
                    {
                        if (!m_boolAlreadyTrigger)//是否已经触发过
                        {
                            // The check uses only this frame's parsed values; when it fails, a
                            // later frame can still fire the trigger.
                            if (subTriggerCheck(dicData))//是否触发了条件
                            {
                                // This must run before the current frame's SQL is built below, so
                                // that the frame goes into the real tables and not Temp_.
                                subTriggeredDo(dtFillTime);
                                m_dtTriggerTime = dtFillTime;
                                m_boolAlreadyTrigger = true;
                            }
                            // Until the trigger fires this frame goes to the Temp_ tables. On the
                            // firing frame the heads have just been switched, so it goes to the
                            // real tables.
                            StringBuilder strInsertString = subJoinDBInsertString(dicData, intFrameNo);
                            PubMethodUnit.SetDBDataQueue(strInsertString.ToString());
                            subDataToDBProcess();
                        }
                        else
                        {
                            // For example, with CTimeInterval 5 and a trigger at time t, frames
                            // stamped before t + 5 minutes are stored.
                            if (dtFillTime < m_dtTriggerTime.AddMinutes(PubParameterUnit.G_SystemConfig.CTimeInterval))
                            {
                                StringBuilder strInsertString = subJoinDBInsertString(dicData, intFrameNo);
                                PubMethodUnit.SetDBDataQueue(strInsertString.ToString());
                                subDataToDBProcess();
                            }
                            else
                            {
                                // The first frame past the window is not stored, and from then on
                                // the outer check skips storing.
                                m_boolTriggerInsertDBEnd = true;
                            }
                        }
                    }
                }
                else
                {
                    // Without a trigger every frame is queued, and each call sends one statement.
                    StringBuilder strInsertString = subJoinDBInsertString(dicData, intFrameNo);
                    PubMethodUnit.SetDBDataQueue(strInsertString.ToString());
                    subDataToDBProcess();
                }
                #endregion 完成
                return true;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("解析错误", ex);
                return false;
            }
        }

        /// <summary>
        /// Each call sends only the oldest queued statement. A failed statement stays at the head
        /// and is retried before newer ones, so while failures persist the queue grows by one
        /// statement per frame.
        /// </summary>
        private static void subDataToDBProcess()
        {
            try
            {

                // Sends the oldest queued statement. Success dequeues one item, resets the
                // failure count and counts the send.
                string strDBData = PubMethodUnit.queueDBData.ElementAtOrDefault(0).ToString();
                // A return of 0 is success, as in the configuration insert.
                int intReturn = PublicAPI.SendMessage(E_SendMessage.Execute, strDBData.ToString());
                if (intReturn != 0)
                {
                    Logs.LogInfo("发送第：" + (m_intDBSendCount + 1) + "条记录失败");
                    // A missing DB app is started at once, but a running one is restarted only
                    // after 10 failures in a row, so a short run of failures does not restart it.
                    bool isSatrt = PublicAPI.CheckProcessIsExist();
                    m_intDBErrorCount++;


                    //失败10次后重启数据库程序
                    if (isSatrt && m_intDBErrorCount >= 10)
                    {
                        PublicAPI.CloseDBApp();
                        PublicAPI.OpenDBApp();
                    }
                    else if (!isSatrt)
                    {
                        PublicAPI.OpenDBApp();
                    }
                    Thread.Sleep(100);
                    // The connection text is resent after every failure, whether or not the app
                    // was restarted.
                    PublicAPI.SendMessage(E_SendMessage.ConnectionStr, PublicAPI.DBURL);
                }
                else
                {
                    m_intDBSendCount++;
                    PubMethodUnit.queueDBData.Dequeue();
                    m_intDBErrorCount = 0;
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("DB 错误！", ex);
            }
        }
        #endregion 完成
        #region 用户操作
        /// <summary>
        /// 给操作或控制委托使用
        /// </summary>
        /// <param name="strAddress">选择的机器</param>
        /// <param name="dicOperate">操作的数据</param>
        public static void subOperate(string strAddress, Dictionary<string, string> dicOperate)
        {
            // Public entry for UI operations. strAddress is a comma-separated list of decimal bus
            // addresses, and dicOperate maps keys such as lock, Mode, OFF, Speed and Temperature
            // to their text values.
            structOperatePar sOperatePar = new structOperatePar();
            sOperatePar.strAddress = strAddress;
            sOperatePar.dicOperate = dicOperate;
            subSetOperateDataToQueue(sOperatePar);
            // The flag is set after enqueuing, so the polling loop never sees the flag without a
            // command in the queue.
            m_boolHaveOperate = true;
        }
        /// <summary>
        /// Runs on the polling thread between frames and sends every queued command before polling
        /// resumes; commands enqueued in the meantime are picked up by the same while loop.
        /// </summary>
        private static void subOperateRealize()
        {
            // Marks that the queue was drained, so the catch does not drop a command that was
            // never started.
            bool boolQueueDone = false;
            try
            {
                // Each queued command is read with Peek and removed with Dequeue only after all
                // its frames are sent.
                while (m_queueOperateData.Count > 0)
                {
                    // Reset for each command, so values from one command do not carry into the
                    // next.
                    int intRunModel = 0;
                    int intFanSpeed = 0;
                    int intTemperature = 0;

                    m_intOperateCount++;
                    // Mode, OFF, Speed and Temperature changes are merged into one C3 frame per
                    // address. Fields not in the command are sent as 0.
                    int intChangeValueNum = 0;//	"ON","OFF"，"RunMode","FanSpeed","Temperature与不确定用户修改几项一次发多条数据有关
                    structOperatePar sOperatePar;
                    lock (queueOperateObj)
                    {
                        // Peek leaves the command in the queue while its frames are sent; the
                        // Dequeue below removes it afterwards.
                        sOperatePar = m_queueOperateData.Peek();
                    }
                    // strAddress is a comma-separated list of decimal bus addresses; each one gets
                    // its own frame.
                    string[] strAddressAry = sOperatePar.strAddress.Split(',');

                    Dictionary<string, string> dicChangeData = sOperatePar.dicOperate;
                    foreach (var changeData in dicChangeData)
                    {
                        // Lock is sent twice per address: first the CC (lock) or CD (unlock)
                        // command, then a CE frame carrying the E_LockOp value.
                        if (changeData.Key == "lock")
                        {
                            string strCommand = "";
                            int intLockValue = 0;
                            // Values other than "1" and "0" leave strCommand empty, and
                            // funGetSendData then returns null for that address.
                            if (changeData.Value == "1")
                            {
                                strCommand = "CC";
                                intLockValue = (int)E_LockOp.Lock;
                            }
                            else if (changeData.Value == "0")
                            {
                                strCommand = "CD";
                                intLockValue = (int)E_LockOp.Unlock;
                            }

                            for (int i = 0; i < strAddressAry.Count(); i++)
                            {
                                // Each address gets the CC or CD frame first, then the CE frame;
                                // both replies are read as 20 bytes and not examined.
                                byte[] bytUnLockFlogData = funGetSendData(m_intSelectSystem, Convert.ToInt32(strAddressAry[i]), strCommand);
                                byte[] bytReceive = new byte[20];
                                bool boolIsSend = clsPortFilter.funReceiveData(bytUnLockFlogData, bytReceive, 20);

                                byte[] bytCELockFlogData = funGetCELockSendData(m_intSelectSystem, Convert.ToInt32(strAddressAry[i]), intLockValue);
                                byte[] bytCELockBack = new byte[20];
                                bool boolIsSend1 = clsPortFilter.funReceiveData(bytCELockFlogData, bytCELockBack, 20);
                            }

                        }
                        else
                        {
                            if (changeData.Key == "Mode")
                            {
                                // Mode text "0".."4" maps to an E_RunModel value; any other text
                                // leaves 0 but still counts as a change.
                                switch (changeData.Value)
                                {
                                    case "0":
                                        intRunModel = (int)E_RunModel.COOL;
                                        break;
                                    case "1":
                                        intRunModel = (int)E_RunModel.HEAT;
                                        break;
                                    case "2":
                                        intRunModel = (int)E_RunModel.DEHUMIDIFY;
                                        break;
                                    case "3":
                                        intRunModel = (int)E_RunModel.FAN;
                                        break;
                                    case "4":
                                        intRunModel = (int)E_RunModel.AUTO;
                                        break;
                                }
                                intChangeValueNum++;
                            }
                            // OFF = "0" is ignored and does not count as a change.
                            if (changeData.Key == "OFF")
                            {
                                // OFF = "1" sets STOP, which overrides any Mode from the same
                                // command.
                                if (changeData.Value == "1")
                                {
                                    intRunModel = (int)E_RunModel.STOP;
                                    intChangeValueNum++;
                                }
                            }
                            // Speed text "0".."3" maps to an E_WindSpeedSource value; any other
                            // text leaves 0 but still counts.
                            if (changeData.Key == "Speed")
                            {
                                switch (changeData.Value)
                                {
                                    case "0":
                                        intFanSpeed = (int)E_WindSpeedSource.SpeedCodeMax;
                                        break;
                                    case "1":
                                        intFanSpeed = (int)E_WindSpeedSource.Speed0110;
                                        break;
                                    case "2":
                                        intFanSpeed = (int)E_WindSpeedSource.Speed0120;
                                        break;
                                    case "3":
                                        intFanSpeed = (int)E_WindSpeedSource.Speed0140;
                                        break;
                                }
                                intChangeValueNum++;
                            }
                            if (changeData.Key == "Temperature")
                            {
                                // The entered value is converted by funGetTemperature before it
                                // goes into the frame.
                                intTemperature = funGetTemperature(Convert.ToInt32(changeData.Value));
                                intChangeValueNum++;
                            }
                        }

                    }

                    // Commands that only lock or unlock skip the C3 frame.
                    if (intChangeValueNum > 0)
                    {
                        int intDelayTime = 150;
                        // Rereads OperateDelayTime.xml for each command, which also refreshes
                        // G_SearchSpanTime and G_WaitReturnSpanTime.
                        intDelayTime = funGetOperateDelayTime();
                        for (int i = 0; i < strAddressAry.Count(); i++)
                        {
                            // One C3 frame per address carries mode, speed and temperature
                            // together.
                            byte[] bytOperateData = funGetOperateSendData(m_intSelectSystem, Convert.ToInt32(strAddressAry[i]), "C3", intRunModel, intFanSpeed, intTemperature);
                            string strLogstr = "Send   ";
                            for (int k = 0; k < bytOperateData.Count(); k++)
                            {
                                strLogstr += " " + k + "/" + bytOperateData[k].ToString("x2");
                            }

                            byte[] bytReceive = new byte[20];
                            bool boolIsSend = clsPortFilter.funReceiveData(bytOperateData, bytReceive, 20);

                            // The delay comes from OperateDelayTime.xml (150 ms by default) and
                            // spaces out the frames sent to successive addresses.
                            if (i < strAddressAry.Count()) //每个地址都等候一定时间
                                Thread.Sleep(intDelayTime);
                        }
                    }
                    lock (queueOperateObj)
                    {
                        m_queueOperateData.Dequeue();
                    }
                }
                // The flag is cleared only when the queue is found empty under the lock.
                lock (queueOperateObj)
                {
                    // A command enqueued after the while loop ended but before this lock keeps the
                    // flag raised, so the next pass handles it.
                    if (m_queueOperateData.Count == 0)
                    {
                        m_boolHaveOperate = false;
                    }
                }
                boolQueueDone = true;

                // These two UI calls also run on the failure path below.
                PublicAPI.SystemSelectAllEnabled();
                PublicAPI.SystemSendCloseFrm();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("发送控制命令错误！", ex);
                // If the failure happened partway through a command, that command is dropped so
                // the next pass does not retry it indefinitely; any remaining commands stay queued
                // with the flag raised.
                if (!boolQueueDone)
                {
                    lock (queueOperateObj)
                    {
                        if (m_queueOperateData.Count > 0)
                        {
                            m_queueOperateData.Dequeue();
                        }
                        if (m_queueOperateData.Count == 0)
                        {
                            m_boolHaveOperate = false;
                        }
                    }
                }

                PublicAPI.SystemSelectAllEnabled();
                PublicAPI.SystemSendCloseFrm();
            }
        }
        /// <summary>
        /// 读取操作延时长短
        /// </summary>
        /// <returns></returns>
        private static int funGetOperateDelayTime()
        {
            // 150 ms is returned when the file is missing or any read step fails before the first
            // value is parsed.
            int intDelayTime = 150;
            try
            {
                // The relative path is resolved against the process's current directory, not
                // Application.StartupPath, which the DB files use.
                string strDelayCfg = "Language/OperateDelayTime.xml";
                if (File.Exists(strDelayCfg))
                {
                    // DTDs are ignored and no resolver is set, so loading the file never fetches
                    // external entities.
                    XmlTextReader rdr = new XmlTextReader(strDelayCfg);
                    rdr.DtdProcessing = DtdProcessing.Ignore;
                    rdr.XmlResolver = null;
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(rdr);
                    // Every OperateDelayTime element is read, so with several elements the last
                    // one's values are kept.
                    XmlNodeList delayNodeList = doc.GetElementsByTagName("OperateDelayTime");
                    foreach (XmlNode xmlNodeTemp in delayNodeList)
                    {
                        // The first child of each OperateDelayTime node is the operate delay. The
                        // second and third are the search span and return-wait times, defaulting
                        // to 50 and 15 when missing or not numeric. A missing first child throws,
                        // and the default of 150 is kept.
                        intDelayTime = int.Parse(xmlNodeTemp.ChildNodes[0].InnerText);
                        try
                        {
                            PubParameterUnit.G_SearchSpanTime = int.Parse(xmlNodeTemp.ChildNodes[1].InnerText);
                        }
                        catch (Exception)
                        {
                            PubParameterUnit.G_SearchSpanTime = 50;
                        }
                        try
                        {
                            PubParameterUnit.G_WaitReturnSpanTime = int.Parse(xmlNodeTemp.ChildNodes[2].InnerText);
                        }
                        catch (Exception)
                        {
                            PubParameterUnit.G_WaitReturnSpanTime = 15;
                        }
                    }
                }
                return intDelayTime;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取发送命令时的延时长短错误", ex);
                return intDelayTime;
            }
        }
        /// <summary>
        /// 得到CE锁命令
        /// </summary>
        /// <param name="intHighAddress"></param>
        /// <param name="intLowAddress"></param>
        /// <param name="intLockValue"></param>
        /// <returns></returns>
        private static byte[] funGetCELockSendData(int intHighAddress, int intLowAddress, int intLockValue)
        {
            // Same 20-byte layout and checksum as funGetSendData, with the command fixed to CE.
            try
            {
                byte[] bytSendData = new byte[20];
                byte bytXor = 0xFF;//异或值
                byte bytCheckValue = 0;//数据效验值
                byte bytOne = 1;

                bytSendData[0] = 0xFE;
                bytSendData[1] = 0xAA;
                bytSendData[2] = 0x00;
                bytSendData[3] = 0x80;
                bytSendData[4] = (byte)intLowAddress;
                bytSendData[5] = (byte)intHighAddress;

                bytSendData[6] = Convert.ToByte("CE", 16);
                // Index 7 carries the E_LockOp value; the rest of the data area is zero.
                bytSendData[7] = (byte)intLockValue;

                for (int i = 8; i < 17; i++)
                {
                    bytSendData[i] = 0x00;
                }

                for (int i = 2; i < 17; i++)
                {
                    bytCheckValue += bytSendData[i];
                }

                bytSendData[17] = (byte)((bytCheckValue ^ bytXor) + bytOne);

                bytSendData[18] = 0x55;
                bytSendData[19] = 0xfe;

                return bytSendData;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("发送命令组合出错！", ex);
                return null;
            }
        }
      
        /// <summary>
        /// 得到操作命令
        /// </summary>
        /// <param name="intHighAddress">高位地址</param>
        /// <param name="intLowAddress">低位地址</param>
        /// <param name="intFanSpeed">风扇速度</param>
        /// <param name="intRunModel">运行模型</param>
        /// <param name="intTemperature">温度值</param>
        /// <param name="strCommand">命令</param>
        /// <returns></returns>
        private static byte[] funGetOperateSendData(int intHighAddress, int intLowAddress, string strCommand, int intRunModel, int intFanSpeed, int intTemperature)
        {
            // Same framing and checksum as funGetSendData. For example, low address 5, high
            // address 0, mode 1, speed 2 and temperature 25 give bytes 2..16 that sum to 0x362, so
            // the check byte is (0x62 ^ 0xFF) + 1 = 0x9E.
            try
            {
                byte[] bytSendData = new byte[20];
                byte bytXor = 0xFF;//异或值

                byte bytCheckValue = 0;//数据效验值
                byte bytOne = 1;

                bytSendData[0] = 0xFE;
                bytSendData[1] = 0xAA;
                bytSendData[2] = 0x00;
                bytSendData[3] = 0x80;
                bytSendData[4] = (byte)intLowAddress;
                bytSendData[5] = (byte)intHighAddress;

                bytSendData[6] = Convert.ToByte(strCommand, 16);

                // A C3 frame carries the mode at index 7, fan speed at 8 and temperature at 9.
                // Indexes 12 and 13 are fixed at 0xFF.
                bytSendData[7] = (byte)intRunModel;
                bytSendData[8] = (byte)intFanSpeed;
                bytSendData[9] = (byte)intTemperature;


                bytSendData[10] = 0;
                bytSendData[11] = 0;
                // Indexes 12 and 13 are always 0xFF, so they always enter the checksum.
                bytSendData[12] = 0XFF;
                bytSendData[13] = 0XFF;

                for (int i = 14; i < 17; i++)
                {
                    bytSendData[i] = 0x00;
                }

                for (int i = 2; i < 17; i++)
                {
                    bytCheckValue += bytSendData[i];
                }

                bytSendData[17] = (byte)((bytCheckValue ^ bytXor) + bytOne);

                bytSendData[18] = 0x55;
                bytSendData[19] = 0xfe;

                return bytSendData;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("发送命令组合出错！", ex);
                return null;
            }
        }
        #endregion 完成
        #region 触发
        /// <summary>
        /// 触发检查
        /// </summary>
        /// <param name="dicData"></param>
        /// <returns></returns>
        private static bool subTriggerCheck(Dictionary<string, object> dicData)
        {
            // Groups 1 and 2 of CWhileSetEntityDic test ODU rows and groups 3 and 4 test IDU rows;
            // keys outside 1..4 are ignored. An item holds when any one unit meets it, so
            // different units can satisfy different items of the same group.
            bool boolReturn = false;
            try
            {
                //special基本算法，先分组，同一组中逻辑与，组外逻辑或
                List<OutDoorEntity> lstODU = (List<OutDoorEntity>)dicData["ODU"];
                List<InDoorEntity> lstIDU = (List<InDoorEntity>)dicData["IDU"];
                List<WhileSetEntity> lstWSE;
                string strPropertyValue = ""; //属性的值 
                string strResult = ""; //结果是否返回true 
                string strValue = ""; //得到的数据

                #region Group 块儿
                for (int i = 1; i <= 4; i++)
                {
                    if (PubParameterUnit.G_SystemConfig.CWhileSetEntityDic.ContainsKey(i))
                    {
                        // A group with no items stays true and fires the trigger.
                        bool boolResult = true;
                        lstWSE = PubParameterUnit.G_SystemConfig.CWhileSetEntityDic[i];

                        #region Item 块儿
                        foreach (WhileSetEntity wseEach in lstWSE)
                        {
                            bool boolInnerResult = false;
                            if (i == 1 || i == 2)
                            {
                                #region ODU
                                foreach (OutDoorEntity odeEach in lstODU)
                                {
                                    // The parameter name is mapped to an entity property and read
                                    // by reflection. A missing property or a null value throws,
                                    // and the catch below then returns false for the whole check.
                                    strPropertyValue = PubTrigger.funGetTriggerODUEntityProperty(wseEach.Parameter);
                                    // These state-like properties are compared as exact strings
                                    // with RangeValue; other properties are evaluated as a JScript
                                    // expression.
                                    if (strPropertyValue.Equals("ODUTs") || strPropertyValue.Equals("RM") ||
                                        strPropertyValue.Equals("SV3a") || strPropertyValue.Equals("SV3b") ||
                                        strPropertyValue.Equals("SV3c") || strPropertyValue.Equals("SV3d") ||
                                        strPropertyValue.Equals("SV3e") || strPropertyValue.Equals("SV4") ||
                                        strPropertyValue.Equals("SV5") || strPropertyValue.Equals("SV5") ||
                                        strPropertyValue.Equals("SV6") || strPropertyValue.Equals("SV7"))
                                    {
                                        strValue = typeof(OutDoorEntity).GetProperty(PubTrigger.funGetTriggerODUEntityProperty(wseEach.Parameter)).GetValue(odeEach, null).ToString();
                                        //"==" and b
                                        if (strValue.Equals(wseEach.RangeValue))
                                        {
                                            strResult = "true";
                                        }
                                        else
                                        {
                                            strResult = "false";
                                        }
                                    }
                                    else
                                    {
                                        strValue = typeof(OutDoorEntity).GetProperty(PubTrigger.funGetTriggerODUEntityProperty(wseEach.Parameter)).GetValue(odeEach, null).ToString();

                                        // Builds a script such as "25>30", which evaluates to
                                        // "false". The value is first converted to the display
                                        // unit.
                                        strResult = funUseScript(funGetUnitChange("ODU", wseEach.Parameter, strValue) + funCheckLogicString(wseEach.WhileValue) + wseEach.RangeValue);
                                    }

                                    // Compared in lower case because the script engine's boolean
                                    // comes back as "True" or "False".
                                    if (strResult.ToLower() == "true")
                                    {
                                        boolInnerResult = true;
                                        break;
                                    }
                                }
                                #endregion 完成
                            }
                            else
                            {
                                #region IDU
                                foreach (InDoorEntity ideEach in lstIDU)
                                {
                                    strPropertyValue = PubTrigger.funGetTriggerIDUEntityProperty(wseEach.Parameter);

                                    // For IDUs only RunModel is compared as plain text.
                                    if (strPropertyValue.Equals("RunModel"))
                                    {
                                        strValue = typeof(InDoorEntity).GetProperty(PubTrigger.funGetTriggerIDUEntityProperty(wseEach.Parameter)).GetValue(ideEach, null).ToString();

                                        //"==" and b
                                        if (strValue.Equals(wseEach.RangeValue))
                                        {
                                            strResult = "true";
                                        }
                                        else
                                        {
                                            strResult = "false";
                                        }
                                    }
                                    else
                                    {
                                        strValue = typeof(InDoorEntity).GetProperty(PubTrigger.funGetTriggerIDUEntityProperty(wseEach.Parameter)).GetValue(ideEach, null).ToString();
                                        strResult = funUseScript(funGetUnitChange("IDU", wseEach.Parameter, strValue) + funCheckLogicString(wseEach.WhileValue) + wseEach.RangeValue);
                                    }

                                    if (strResult.ToLower() == "true")
                                    {
                                        boolInnerResult = true;
                                        break;
                                    }
                                }
                                #endregion 	完成
                            }

                            // An item that no unit meets makes its group false.
                            boolResult &= boolInnerResult;
                        }
                        #endregion 完成
                        // Any true group makes the whole check true; the loop still evaluates the
                        // remaining groups.
                        boolReturn |= boolResult;
                    }
                }
                #endregion 完成

                return boolReturn;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("触发检查时错误！", ex);
                return false;
            }
        }

        private static string funCheckLogicString(string strLogicString)
        {
            // Only a lone "=", surrounding spaces allowed, is changed; other operators pass
            // through as typed.
            if (strLogicString.Trim() == "=")
            {
                // A single "=" is assignment in JScript, so it is turned into "==" for comparison.
                return "==";
            }
            else
            {
                return strLogicString;
            }
        }
        private static string funGetUnitChange(string strOIType, string strParameter, string strValue)
        {
            string strChangeType = "";
            if (strOIType == "ODU")
                strChangeType = PubTrigger.funGetTriggerODUUnitType(strParameter);
            else
                strChangeType = PubTrigger.funGetTriggerIDUUnitType(strParameter);

            string strChangeValue = "";
            // Parameters whose unit type is neither T nor P are returned unchanged.
            switch (strChangeType)
            {
                case "T":
                    // Temperatures go through TemperatureConversion with the current display type
                    // before the comparison.
                    strChangeValue = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(strValue)).ToString();
                    break;
                case "P":
                    // CUnit is parsed as an integer for every P comparison; non-numeric text
                    // throws into subTriggerCheck's catch.
                    if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == (int)E_Unit.CNum)
                    {
                        strChangeValue = strValue;
                    }
                    else
                    {
                        // This is integer division by 145, so 290 gives "2" and the fraction is
                        // dropped.
                        strChangeValue = (Convert.ToInt32(strValue) / 145).ToString();
                    }
                    break;
                default:
                    return strValue;
            }

            return strChangeValue;

        }
        /// <summary>
        /// 得到温度
        /// </summary>
        /// <param name="intTemperatureValue">目标温度</param>
        /// <returns></returns>
        private static int funGetTemperature(int intTemperatureValue)
        {
            int intTemperature = 0;
            //摄制度需要转化为华氏度
            if (PubParameterUnit.G_TemperatureType == E_Temperature.Celsius)
            {
                if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == (int)E_Unit.CNum)
                {
                    intTemperature = intTemperatureValue;
                }
                else
                {
                    // Converts between the display type and the configured unit. For example, 77
                    // entered while the display is Celsius and the unit is not CNum becomes
                    // round((77 - 32) / 1.8) = 25; in Fahrenheit mode with CNum, 25 becomes 32 +
                    // 45 = 77.
                    intTemperature = (int)Math.Round((intTemperatureValue - 32) / 1.8, 0);
                }
            }
            else
            {
                if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == (int)E_Unit.CNum)
                {
                    intTemperature = 32 + (int)Math.Round((intTemperatureValue * 1.8), 0);
                }
                else
                {
                    intTemperature = intTemperatureValue;
                }
            }
            return intTemperature;
        }

        /// <summary>
        /// Javascript解释器
        /// </summary>
        /// <param name="strExpression"></param>
        /// <returns></returns>
        private static string funUseScript(string strExpression)
        {
            // Mono没有COM：创建脚本控件会终止整个进程，故在此抛出，由subTriggerCheck记录并视为未触发
            if (Type.GetType("Mono.Runtime") != null)
                throw new NotSupportedException("MSScriptControl (COM) needs Windows");
            //词法分析器。常被用来动态地把一个字符串当成JScript脚本执行   
            MSScriptControl.ScriptControl ScriptEngine = (MSScriptControl.ScriptControl)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("0E59F1D5-1FBE-11D0-8FF2-00A0D10038BC")));
            //使用 Javascript 来执行.
            ScriptEngine.Language = "javascript";
            // Eval returns the JScript value. For example, "25>30" gives a boolean whose text is
            // "False", which is why the caller lower-cases it.
            object objReturn = ScriptEngine.Eval(strExpression);
            //得到最终的值
            if (objReturn != null)
            {
                return objReturn.ToString();
            }
            else
            {
                // A null result gives an empty string, which the caller treats as not met.
                return "";
            }
        }

        /// <summary>
        /// 触发后做的动作
        /// </summary>
        /// <param name="dtTriggerTime">触发时间</param>
        private static void subTriggeredDo(DateTime dtTriggerTime)
        {
            try
            {
                //把temp分离出来
                subJoinDBInsertStringHead(false);
                // For example, with CTimeInterval 5 the window is the five minutes up to and
                // including the trigger time.
                DateTime dtEndDate = dtTriggerTime;
                DateTime dtBeginDate = dtTriggerTime.AddMinutes(-PubParameterUnit.G_SystemConfig.CTimeInterval);
                string strSqlString = "";
                // The window is [trigger - CTimeInterval, trigger], using sortable "s" timestamps
                // so the string comparison matches time order.
                strSqlString += "insert into RefrigerantSystem_Table select * from Temp_RefrigerantSystem_Table where mdatetime between '" + dtBeginDate.ToString("s") + "' and '" + dtEndDate.ToString("s") + "' ";

                if (m_intHaveMS > 0)
                {
                    // Statements are joined with "|" into a single message for the DB process.
                    strSqlString += "| insert into MS_Table select * from Temp_MS_Table where mdatetime between '" + dtBeginDate.ToString("s") + "' and '" + dtEndDate.ToString("s") + "' ";
                }

                strSqlString += "| insert into ODU_Table select * from Temp_ODU_Table where mdatetime between '" + dtBeginDate.ToString("s") + "' and '" + dtEndDate.ToString("s") + "' ";

                strSqlString += "| insert into IDU_Table select * from Temp_IDU_Table where mdatetime between '" + dtBeginDate.ToString("s") + "' and '" + dtEndDate.ToString("s") + "' ";

                // The copy statement joins the back of the queue, and subDataToDBProcess sends
                // only the head, so older queued Temp_ inserts reach the DB first and can fall
                // inside the copied window.
                PubMethodUnit.SetDBDataQueue(strSqlString);
                subDataToDBProcess();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("触发时操作错误！", ex);
            }
        }
        #endregion 完成

        #region 最后关闭操作

        /// <summary>
        /// 最后清理工作
        /// </summary>
        public static void subLastClear()
        {
            // Clears the end flag before stopping the loop, so a value left over from an earlier
            // run does not end the wait early.
            m_boolThreadEnd = false;
            m_boolAnalyticContinue = false;
            // Busy-waits in 1 ms steps until the analysis thread has flushed the queue. The port
            // is closed only after that, so no poll is in progress when it closes.
            while (!m_boolThreadEnd)
            {
                Thread.Sleep(1);
            }
            bool boolReturn = funClosePort();
        }
        /// <summary>
        /// 解析结束后清理数据
        /// </summary>
        private static void subLastClearRealize()
        {
            try
            {
                // m_boolThreadEnd is set only after the flush and the end of DBApp; setting it
                // earlier would let subLastClear close the port, and the program exit, too soon.
                subUnlockAndToDB();

                // Closes the DB app only if its process exists.
                if (PublicAPI.CheckProcessIsExist())
                    PublicAPI.CloseDBApp();
                m_boolThreadEnd = true;

            }
            catch (Exception ex)
            {
                // The failure path also sets the flag, so subLastClear stops waiting; the port is
                // closed here and again by subLastClear.
                m_boolThreadEnd = true;
                bool boolReturn = funClosePort();
                Logs.LogInfo("最后关闭线程、解锁、关闭COM口出错！", ex);
            }
        }
        /// <summary>
        /// 强行终止搜索线程与寻址线程
        /// </summary>
        private static void subThreadAbort()
        {
            try
            {
                if (_threadSearchSystem != null)
                {
                    if (_threadSearchSystem.IsAlive)
                    {
                        // Thread.Abort raises ThreadAbortException in the target. Both worker
                        // methods catch it, log it and return to the UI.
                        _threadSearchSystem.Abort();
                    }
                }
                // The addressing thread is aborted after the search thread; either may be the one
                // running the polling loop.
                if (_threadSearchSystemAddress != null)
                {
                    if (_threadSearchSystemAddress.IsAlive)
                    {
                        _threadSearchSystemAddress.Abort();
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                Logs.LogInfo("关闭线程出错!", ex);
            }
            catch (Exception ex)
            {
                bool boolReturn = funClosePort();
                Logs.LogInfo("关闭线程出错!", ex);
            }
        }
        /// <summary>
        /// 解锁处理后剩余的数据存入数据库中
        /// </summary>
        private static void subUnlockAndToDB()
        {
            try
            {
                if (PubMethodUnit.queueDBData.Count() > 0)
                {
                    // Flushing is limited to 3 attempts per queued item, so a DB process that does
                    // not respond cannot block shutdown forever.
                    int i = PubMethodUnit.queueDBData.Count() * 3;
                    // For example, 4 queued statements allow at most 12 send calls.
                    while (PubMethodUnit.queueDBData.Count() > 0 && i > 0)
                    {
                        subDataToDBProcess();
                        i--;
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }
        /// <summary>
        /// 解锁IDU
        /// </summary>
        private static void subUnlock()
        {
            try
            {
                #region 检查串口是否正常
                // Unlocking needs both a successful port setup and a successful port open.
                if ((!m_boolSetPortOk) || (!m_boolOpenPortOk))
                {
                    Logs.LogInfo("2002 打开串口出错！");
                    string strPromptMessage = LanguageUnit.GetLanguageErrorMessage("2002");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Error, strPromptMessage);

                    return;
                }
                #endregion 完成

                foreach (int intAddress in m_listIDUAddress)
                {
                    // Sends CD (unlock) to every IDU found during addressing and ignores each
                    // reply. The port is closed afterwards.
                    byte[] bytUnLockFlogData = funGetSendData(m_intSelectSystem, intAddress, "CD");
                    byte[] bytReceive = new byte[20];
                    bool boolIsSend = clsPortFilter.funReceiveData(bytUnLockFlogData, bytReceive, 20);
                }

                bool boolReturn = funClosePort();
            }
            catch (Exception ex)
            {
                bool boolReturn = funClosePort();
                Logs.LogInfo("解锁出错！", ex);
            }

        }
        #endregion 完成

        #region 字典得到的公共方法 Common methods of the value
        /// <summary>
        /// 拼接数据库头部插入语句
        /// </summary>
        /// <param name="boolIsTemp">设置一个标志,是否是临时表，触发时兼容用，提高速度，未触发的话，就存Temp表，提高实时性，触发的话，将Temp数据导入正式数据库，正式写入正式表</param>
        private static void subJoinDBInsertStringHead(bool boolIsTemp)
        {
            // Each of the four heads switches on the same flag; the export heads below are the
            // same on every call.
            if (boolIsTemp)
            {
                m_strDBInsertSystem = "insert into Temp_RefrigerantSystem_Table ";
            }
            else
            {
                m_strDBInsertSystem = "insert into RefrigerantSystem_Table ";
            }


            if (boolIsTemp)
            {
                m_strDBInsertMS = "insert into Temp_MS_Table ";
            }
            else
            {
                m_strDBInsertMS = "insert into MS_Table ";
            }


            if (boolIsTemp)
            {
                m_strDBInsertODU = "insert into Temp_ODU_Table ";
            }
            else
            {
                m_strDBInsertODU = "insert into ODU_Table ";
            }


            if (boolIsTemp)
            {
                m_strDBInsertIDU = "insert into Temp_IDU_Table ";
            }
            else
            {
                m_strDBInsertIDU = "insert into IDU_Table ";
            }
            m_strDBInsertExportIDU = "insert into ExportIDU_Table ";
            m_strDBInsertExportRHSODU = "insert into ExportRHSODU_Table ";
            m_strDBInsertExportRBODU = "insert into ExportRBODU_Table ";
            m_strDBInsertExportXDLODU = "insert into ExportXDLODU_Table ";
            m_strDBInsertExportMS = "insert into ExportMS_Table ";
        }
        /// <summary>
        /// 拼接插入数据库语句
        /// </summary>
        /// <param name="dicData">要拼接的数据内容</param>
        /// <returns></returns>
        private static StringBuilder subJoinDBInsertString(Dictionary<string, object> dicData, int intFrameNo)
        {
            // Builds one message with up to seven blocks, in this order: system, MS, ODU, IDU,
            // export ODU, export MS and export IDU. Each block is one insert head followed by
            // select rows joined with union all, blocks are separated by " | ", and a list with no
            // rows adds no block.
            StringBuilder strReturnValue = new StringBuilder();

            string strLevel = "";
            string strThreat = "";
            string strLabilityLosts = "";
            string strHeat = "";
            int intSystemCount = 0;
            // Finds the listOutType entry whose Code equals the model number. A missing entry
            // throws, which makes funAnalytic return false for a frame already sent to the UI.
            string strSCS = PubParameterUnit.listOutType.FirstOrDefault(o => o.Code == m_intSystemModel.ToString()).Name;//查询系统类型
            // The run-mode text uses m_intRunModel from addressing, not this frame's RM.
            string strRunMode = PubParameterUnit.G_RunModeLoad[m_intRunModel.ToString()].ToString();//得到系统模式

            #region RefSys_Add_Table表
            // Exactly one system row per frame; its MSS, PIC, CFFC and HEC values feed the RHS
            // export ODU rows below.
            List<SystemEntity> lstSystem = dicData["SYSTEM"] as List<SystemEntity>;
            foreach (SystemEntity systemEntity in lstSystem)
            {

                strLevel = systemEntity.MSS;
                strThreat = systemEntity.PIC;
                strLabilityLosts = systemEntity.CFFC;
                strHeat = systemEntity.HEC;
                string strOneInsertString = "";

                #region 插入头部
                // The first row opens with the table's insert head; each later row is joined with
                // " union all", so the whole table goes in as one statement. The leading null
                // fills the first column.
                if (intSystemCount == 0)
                {
                    strReturnValue.Append(m_strDBInsertSystem);
                }
                else
                {
                    strOneInsertString = " union all";
                }
                #endregion 完成

                // Column order must match the table: null, frame number, timestamp, system index
                // and address unquoted, and every other value as a quoted string.
                strOneInsertString += " select null," +
                            systemEntity.FrameNo + ",'" + systemEntity.Date.ToString("s") + "'," + systemEntity.RefSys_Address + "," + systemEntity.Address +
                            ",'" + systemEntity.DataHave.ToString() + "','" + systemEntity.T2Ave +
                            "','" + systemEntity.T2BAve + "','" + systemEntity.T2AAve +
                            "','" + systemEntity.TSH + "','" + systemEntity.RM +
                            "','" + systemEntity.Defrosting + "','" + systemEntity.RO +
                            "','" + systemEntity.Preheat1 + "','" + systemEntity.Preheat2 +
                            "','" + systemEntity.SODUFP + "','" + systemEntity.EOP +
                            "','" + systemEntity.RefDub + "','" + systemEntity.HeaDub +
                            "','" + systemEntity.SHDI + "','" + systemEntity.ResOP +
                            "','" + systemEntity.OTR + "','" + systemEntity.OW +
                            "','" + systemEntity.SCNODU + "','" + systemEntity.TPHSN +
                            "','" + systemEntity.MEE + "','" + systemEntity.HPS1 +
                            "','" + systemEntity.LPS1 + "','" + systemEntity.HPS2 +
                            "','" + systemEntity.LPS2 + "','" + systemEntity.T4 +
                            "','" + systemEntity.SCT + "','" + systemEntity.IDU_OCs +
                            "','" + systemEntity.ODUCs + "','" + systemEntity.SCS +
                            "','" + systemEntity.SCM + "','" + systemEntity.TM +
                            "','" + systemEntity.PM + "','" + systemEntity.PIC +
                            "','" + systemEntity.MSS + "','" + systemEntity.CFFC +
                            "','" + systemEntity.HEC + "','" + systemEntity.VCP +
                            "','" + systemEntity.MSSTF + "','" + systemEntity.MSF +
                            "','" + systemEntity.Tes + "','" + systemEntity.Tcs +
                            "','" + systemEntity.PS1 + "','" + systemEntity.PS2 +
                            "','" + systemEntity.PS3 + "','" + systemEntity.ODUTs +
                            "','" + systemEntity.IDUCs + "','" + systemEntity.ATC +
                            "','" + systemEntity.OTS + "','" + systemEntity.NCs +
                            "','" + systemEntity.SCTC + "' ";
                strReturnValue.Append(strOneInsertString);

                intSystemCount++;
            }


            if (intSystemCount > 0)
            {
                // Table blocks are separated by " | ", the same separator subTriggeredDo uses.
                strReturnValue.Append(" | ");
            }
            #endregion 完成

            intSystemCount = 0;
            #region MS_Table表
            List<MSEntity> lstMS = dicData["MS"] as List<MSEntity>;
            foreach (MSEntity msEntity in lstMS)
            {
                string strOneInsertString = "";

                #region 插入头部
                if (intSystemCount == 0)
                {
                    strReturnValue.Append(m_strDBInsertMS);
                }
                else
                {
                    strOneInsertString = " union all";
                }
                #endregion 完成

                // The doubled "','" after DSCO inserts one empty column before Tps1.
                strOneInsertString += "  select null," +
                        msEntity.FrameNo + ",'" + msEntity.Date.ToString("s") + "'," + msEntity.RefSys_Address + "," + msEntity.Address +
                        ",'" + msEntity.DataHave.ToString() + "','" + msEntity.MHP1 +
                        "','" + msEntity.MHP2 + "','" + msEntity.MLP2 +
                        "','" + msEntity.MTM1 + "','" + msEntity.MTM2 +
                        "','" + msEntity.MTM3 + "','" + msEntity.MEXV +
                        "','" + msEntity.MSVP + "','" + msEntity.MSVMC +
                        "','" + msEntity.MSVME + "','" + msEntity.DSCO +
                        "','" + "','" + msEntity.Tps1 + "','" + msEntity.Tps2 +
                        "','" + msEntity.Tps3 + "' ";
                strReturnValue.Append(strOneInsertString);
                intSystemCount++;
            }

            if (intSystemCount > 0)
            {
                strReturnValue.Append(" | ");
            }
            #endregion 完成

            string m_strPressureUnit;
            string m_strT2Ave;
            string m_strT3A;
            string m_strT5;
            string m_strT6;
            string m_strT71;
            string m_strT72;
            string m_strT73;
            string m_strT7;
            string m_strCF1;
            intSystemCount = 0;
            // If no header ODU is in this frame, these stay empty for the export formulas.
            m_strPressureUnit = "";
            m_strT2Ave = "";
            m_strT3A = "";
            m_strT5 = "";
            m_strT6 = "";
            m_strT71 = "";
            m_strT72 = "";
            m_strT73 = "";
            m_strT7 = "";
            m_strCF1 = "";

            List<OutDoorEntity> lstOutDoor = dicData["ODU"] as List<OutDoorEntity>;

            #region ODU_Table表

            foreach (OutDoorEntity odeEntity in lstOutDoor)
            {
                // Only a header ODU (offset 0 under system 0..7) sets the values used by the MS
                // and IDU export formulas. The local names do not match their contents:
                // m_strPressureUnit holds TC, m_strT2Ave TE, m_strT3A T6, m_strT5/T6/T71/T72 hold
                // T71/T72/T73/T7, and m_strT73/T7/CF1 hold CF1/CF2/CF3.
                if (odeEntity.Address == 96 || odeEntity.Address == 100 || odeEntity.Address == 104
                     || odeEntity.Address == 108 || odeEntity.Address == 112 || odeEntity.Address == 116
                     || odeEntity.Address == 120 || odeEntity.Address == 124)
                {
                    // A conversion error is only logged, and the values not yet assigned keep
                    // their previous content.
                    try
                    {
                        m_strPressureUnit = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TC)).ToString();
                        m_strT2Ave = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TE)).ToString();
                        m_strT3A = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T6)).ToString();
                        m_strT5 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T71)).ToString();
                        m_strT6 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T72)).ToString();
                        m_strT71 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T73)).ToString();
                        m_strT72 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T7)).ToString();
                        m_strT73 = odeEntity.CF1;
                        m_strT7 = odeEntity.CF2;
                        m_strCF1 = odeEntity.CF3;
                    }
                    catch (Exception ex)
                    {
                        Logs.LogInfo("插入导出数据转换" + ex.Message.ToString());
                    }
                }
                string strOneInsertString = "";

                #region 插入头部
                if (intSystemCount == 0)
                {
                    strReturnValue.Append(m_strDBInsertODU);
                }
                else
                {
                    strOneInsertString = " union all";
                }
                #endregion 完成

                strOneInsertString += "  select null," +
                        odeEntity.FrameNo + ",'" + odeEntity.Date.ToString("s") + "'," + odeEntity.RefSys_Address + "," + odeEntity.Address +
                        ",'" + odeEntity.DataHave.ToString() + "','" + odeEntity.OET +
                        "','" + odeEntity.CT + "','" + odeEntity.Ele1 +
                        "','" + odeEntity.Ele2 + "','" + odeEntity.Ele3 +
                        "','" + odeEntity.Ele4 + "','" + odeEntity.Ele5 +
                        "','" + odeEntity.T71 + "','" + odeEntity.T72 +
                        "','" + odeEntity.T73 + "','" + odeEntity.T74 +
                        "','" + odeEntity.T75 + "','" + odeEntity.CFT +
                        "','" + odeEntity.TC + "','" + odeEntity.TE +
                        "','" + odeEntity.HP + "','" + odeEntity.LP +
                        "','" + odeEntity.MHP + "','" + odeEntity.RER +
                        "','" + odeEntity.SPS + "','" + odeEntity.MutSta +
                        "','" + odeEntity.MSPRO + "','" + odeEntity.CPDT +
                        "','" + odeEntity.NMS + "','" + odeEntity.CODQ +
                        "','" + odeEntity.UPSta + "','" + odeEntity.CF1 +
                        "','" + odeEntity.CF2 + "','" + odeEntity.EXV1 +
                        "','" + odeEntity.EXV2 + "','" + odeEntity.WSG1 +
                        "','" + odeEntity.WSG2 + "','" + odeEntity.SV1 +
                        "','" + odeEntity.SV2 + "','" + odeEntity.SV3 +
                        "','" + odeEntity.SV4 + "','" + odeEntity.SV5 +
                        "','" + odeEntity.SV6 + "','" + odeEntity.SV7 +
                        "','" + odeEntity.SV8 + "','" + odeEntity.ST1Sta +
                        "','" + odeEntity.ST2Sta + "','" + odeEntity.ST3Sta +
                        "','" + odeEntity.SVC + "','" + odeEntity.CRANK1 +
                        "','" + odeEntity.CRANK2 + "','" + odeEntity.T5 +
                        "','" + odeEntity.T6 + "','" + odeEntity.T7 +
                        "','" + odeEntity.HRHE + "','" + odeEntity.ODUHave +
                        "','" + odeEntity.ONOFF + "','" + odeEntity.Fsta +
                        "','" + odeEntity.FP + "','" + odeEntity.SV3a +
                        "','" + odeEntity.SV3b + "','" + odeEntity.SV3c +
                        "','" + odeEntity.SV3d + "','" + odeEntity.SV3e +
                        "','" + odeEntity.SVAbility + "' ";
                strReturnValue.Append(strOneInsertString);
                intSystemCount++;
            }

            if (intSystemCount > 0)
            {
                strReturnValue.Append(" | ");
            }
            #endregion 完成

            intSystemCount = 0;
            #region IDU_Table表

            List<InDoorEntity> lstInDoor = dicData["IDU"] as List<InDoorEntity>;


            foreach (InDoorEntity indEntity in lstInDoor)
            {
                string strOneInsertString = "";

                #region 插入头部
                if (intSystemCount == 0)
                {
                    strReturnValue.Append(m_strDBInsertIDU);
                }
                else
                {
                    strOneInsertString = " union all";
                }
                #endregion 完成

                strOneInsertString += "  select null," +
                        indEntity.FrameNo + ",'" + indEntity.Date.ToString("s") + "'," + indEntity.RefSys_Address + "," + indEntity.Address +
                        ",'" + indEntity.DataHave.ToString() + "','" +
                        indEntity.RunModel + "','" +
                        indEntity.RunModelForPicture + "','" +
                        indEntity.ONOFF + "','" +
                        indEntity.AUTO + "','" +
                        indEntity.WSM + "','" + indEntity.WSP +
                        "','" + indEntity.T2 + "','" + indEntity.T2A +
                        "','" + indEntity.T2B + "','" + indEntity.T1 +
                        "','" + indEntity.RCL + "','" + indEntity.XYEL +
                        "','" + indEntity.ACONL + "','" + indEntity.ACOFFL +
                        "','" + indEntity.RTL + "','" + indEntity.HTL +
                        "','" + indEntity.REFL + "','" + indEntity.HEAL +
                        "','" + indEntity.WSL + "','" + indEntity.SWIL +
                        "','" + indEntity.ECOP + "','" + indEntity.EAH +
                        "','" + indEntity.UDS + "','" + indEntity.LRS +
                        "','" + indEntity.WPP + "','" + indEntity.CS +
                        "','" + indEntity.VIP + "','" + indEntity.MOP +
                        "','" + indEntity.WYF + "','" + indEntity.DV +
                        "','" + indEntity.TMs + "','" + indEntity.AE +
                        "','" + indEntity.MC + "','" + indEntity.ATSF +
                        "','" + indEntity.WGL + "','" + indEntity.DSPRT +
                        "','" + indEntity.DSPHT + "','" + indEntity.ReqCap +
                        "','" + indEntity.RLTLL + "','" + indEntity.HLTUL +
                        "','" + indEntity.SHDI + "','" + indEntity.GAFI +
                        "','" + indEntity.MAXA + "','" + indEntity.MSF +
                        "','" + indEntity.HF + "','" + indEntity.ODUFI +
                        "','" + indEntity.ODUG + "','" + indEntity.WCG +
                        "','" + indEntity.IDUTypes + "','" + indEntity.EXV +
                        "','" + indEntity.FP + "','" + indEntity.IDUHP2 +
                        "' ";
                strReturnValue.Append(strOneInsertString);
                intSystemCount++;
            }

            if (intSystemCount > 0)
            {
                strReturnValue.Append(" | ");
            }

            #endregion 完成
            #region 导出数据_ODU_表
            intSystemCount = 0;

            foreach (OutDoorEntity odeEntity in lstOutDoor)
            {
                string strOneInsertString = "";

                #region 插入头部
                if (intSystemCount == 0)
                {
                    // The export ODU table depends on the model. Models other than these three get
                    // no insert head.
                    if (m_intSystemModel == (int)E_SystemModel.RHS)
                        strReturnValue.Append(m_strDBInsertExportRHSODU);
                    else if (m_intSystemModel == (int)E_SystemModel.RB)
                        strReturnValue.Append(m_strDBInsertExportRBODU);
                    else if (m_intSystemModel == (int)E_SystemModel.XDL)
                        strReturnValue.Append(m_strDBInsertExportXDLODU);
                }
                else
                {
                    strOneInsertString = " union all";
                }
                #endregion 完成
                // RHS rows include CT twice, in the two slots after CFT, and the full SV3a..SV3e
                // and SV4..SV8 set.
                if (m_intSystemModel == (int)E_SystemModel.RHS)
                    strOneInsertString += "  select null," +
                            odeEntity.FrameNo + ",'" + odeEntity.Date.ToString("s") + "'," + odeEntity.RefSys_Address + "," + odeEntity.Address +
                            ",'" + strSCS + "','" + odeEntity.ODUTon +
                            "','" + odeEntity.RER + "','" + odeEntity.ONOFF +
                            "','" + odeEntity.FP + "','" + strRunMode +
                            "','" + odeEntity.NMS + "','" + strLevel +
                            "','" + strThreat + "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.OET)).ToString() +
                            "','" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(odeEntity.HP)).ToString() +
                            "','" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(odeEntity.LP)).ToString() +
                            "','" + odeEntity.CODQ + "','" + odeEntity.CF1 +
                            "','" + odeEntity.CF2 + "','" + odeEntity.CF3 +
                            "','" + strLabilityLosts + "','" + odeEntity.Ele1 +
                            "','" + odeEntity.Ele2 + "','" + odeEntity.Ele3 +
                            "','" + odeEntity.CRANK1 + "','" + odeEntity.CRANK2 +
                            "','" + strHeat + "','" + odeEntity.HRHE +
                            "','" + odeEntity.WSG1 + "','" + odeEntity.WSG2 +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TC)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TE)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T71)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T72)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T73)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.CFT)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.CT)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.CT)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T5)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T6)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T7)).ToString() +
                            "','" + odeEntity.EXV1 + "','" + odeEntity.EXV2 +
                            "','" + odeEntity.SV3a + "','" + odeEntity.SV3b + "','" + odeEntity.SV3c + "','" + odeEntity.SV3d + "','" + odeEntity.SV3e +
                            "','" + odeEntity.SV4 + "','" + odeEntity.SV5 + "','" +
                            odeEntity.SV6 + "','" + odeEntity.SV7 + "','" + odeEntity.SV8 + "','" + odeEntity.ST1Sta + "'";

                else if (m_intSystemModel == (int)E_SystemModel.RB)
                    strOneInsertString += "  select null," +
                            odeEntity.FrameNo + ",'" + odeEntity.Date.ToString("s") + "'," + odeEntity.RefSys_Address + "," + odeEntity.Address +
                            ",'" + strSCS + "','" + odeEntity.ODUTon +
                            "','" + odeEntity.RER + "','" + odeEntity.ONOFF +
                            "','" + odeEntity.FP + "','" + strRunMode +
                            "','" + odeEntity.NMS +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.OET)).ToString() +
                            "','" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(odeEntity.HP)).ToString() +
                            "','" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(odeEntity.LP)).ToString() +
                            "','" + odeEntity.CODQ + "','" + odeEntity.CF1 +
                            "','" + odeEntity.CF2 +
                            "','" + odeEntity.Ele1 +
                            "','" + odeEntity.Ele2 +
                            "','" + odeEntity.CRANK1 + "','" + odeEntity.CRANK2 +
                            "','" + odeEntity.WSG1 + "','" + odeEntity.WSG2 +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TC)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TE)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T71)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T72)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.CFT)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.CT)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T5)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T6)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T7)).ToString() +
                            "','" + odeEntity.EXV1 + "','" + odeEntity.EXV2 +
                            "','" + odeEntity.SV4 + "','" + odeEntity.SV7 + "','" + odeEntity.ST1Sta + "' ";

                else if (m_intSystemModel == (int)E_SystemModel.XDL)
                    strOneInsertString += "  select null," +
                            odeEntity.FrameNo + ",'" + odeEntity.Date.ToString("s") + "'," + odeEntity.RefSys_Address + "," + odeEntity.Address +
                            ",'" + strSCS + "','" + odeEntity.ODUTon +
                            "','" + odeEntity.RER + "','" + odeEntity.ONOFF +
                            "','" + odeEntity.FP + "','" + strRunMode +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.OET)).ToString() +
                            "','" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(odeEntity.HP)).ToString() +
                            "','" + odeEntity.CODQ + "','" + odeEntity.CF1 +
                            "','" + odeEntity.Ele1 +
                            "','" + odeEntity.CRANK1 +
                            "','" + odeEntity.WSG1 + "','" + odeEntity.WSG2 +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TC)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.TE)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.T71)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.CFT)).ToString() +
                            "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(odeEntity.CT)).ToString() +
                            "','" + odeEntity.EXV1 +
                            "','" + odeEntity.SV4 + "','" + odeEntity.SV5 + "','" +
                            odeEntity.SV6 + "','" + odeEntity.ST1Sta + "' ";

                strReturnValue.Append(strOneInsertString);
                intSystemCount++;
            }

            if (intSystemCount > 0)
            {
                strReturnValue.Append(" | ");
            }
            #endregion 完成

            intSystemCount = 0;
            #region 导出数据_MS_表
            foreach (MSEntity msEntity in lstMS)
            {
                string strOneInsertString = "";

                #region 插入头部
                if (intSystemCount == 0)
                {
                    strReturnValue.Append(m_strDBInsertExportMS);
                }
                else
                {
                    strOneInsertString = " union all";
                }
                #endregion 完成
                string strACS = "0";
                // strACS, strSH, strSSH and strSJPQG depend only on header ODU values, so every MS
                // row of a frame gets the same four results; strDYCHD varies per MS.
                strACS = PubMaths.GetACSH(m_strT5, m_strPressureUnit);
                string strSH = "0";
                strSH = PubMaths.GetACSH(m_strT3A, m_strT2Ave);
                string strSSH = "0";
                strSSH = PubMaths.GetSSH(m_strT72, m_strT2Ave, "1");
                string strSJPQG = "0";
                strSJPQG = PubMaths.GetSJPQGRD(m_strT5, m_strT6, m_strT71, m_strPressureUnit, m_strT73, m_strT7, m_strCF1);
                string strDYCHD = "0";
                strDYCHD = PubMaths.DYCGRD(PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(msEntity.MTM3)).ToString(), msEntity.Tps3);
                // SH1 and SSH1 are the converted TC and TE text taken from the header ODU.
                string strSH1 = m_strPressureUnit;
                string strSSH1 = m_strT2Ave;
                strOneInsertString += "  select null," +
                        msEntity.FrameNo + ",'" + msEntity.Date.ToString("s") + "'," + msEntity.RefSys_Address + "," + msEntity.Address +
                        ",'" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(msEntity.MHP1)).ToString() +
                        "','" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(msEntity.MHP2)).ToString() +
                        "','" + PubMethodUnit.PressureConversion(E_Pressure.MPa, Convert.ToDouble(msEntity.MLP2)).ToString() +
                        "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(msEntity.MTM1)).ToString() +
                        "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(msEntity.MTM2)).ToString() +
                        "','" + PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(msEntity.MTM3)).ToString() +
                        "','" + msEntity.MEXV + "','" + msEntity.MSVP + "','" +
                        msEntity.MSVMC + "','" + msEntity.MSVME + "','" +
                        strACS + "','" + strSH + "','" + strSSH + "','" + msEntity.Tps1 + "','" + msEntity.Tps2 + "','" + msEntity.Tps3 + "','" +
                        strSJPQG + "','" + strDYCHD + "','" + strSH1 + "','" + strSSH1 + "' ";
                strReturnValue.Append(strOneInsertString);
                intSystemCount++;
            }

            if (intSystemCount > 0)
            {
                strReturnValue.Append(" | ");
            }
            #endregion 完成

            intSystemCount = 0;
            #region 导出数据_IDU_表
            string strDSH = "0";
            string strZLSSJGRD = "";
            string strZRSSJGLD = "";
            string strZRSJYXS = "";
            string strRunModel = "0";



            foreach (InDoorEntity indEntity in lstInDoor)
            {
                try
                {
                    // strDSH uses only header ODU values, so it is the same for every IDU row of
                    // the frame; the other three formulas also use each IDU's own temperatures.
                    strDSH = PubMaths.GetDSH(m_strT5, m_strT6, m_strT71, m_strPressureUnit, m_strT73, m_strT7, m_strCF1);
                    strZLSSJGRD = PubMaths.ZLSSJGRD(PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.T2B)).ToString(),
                                                    PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.T2A)).ToString(),
                                                    PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.InDoorTemperature)).ToString());

                    strZRSSJGLD = PubMaths.ZRSSJGLD(Convert.ToDouble(indEntity.InDoorTemperature).ToString(), m_strPressureUnit, PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.T2A)).ToString());
                    strZRSJYXS = PubMaths.ZRSJYXS(m_strPressureUnit, PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.T2A)).ToString(), Convert.ToDouble(indEntity.InDoorTemperature).ToString());

                    string strOneInsertString = "";

                    #region 插入头部
                    if (intSystemCount == 0)
                    {
                        strReturnValue.Append(m_strDBInsertExportIDU);
                    }
                    else
                    {
                        strOneInsertString = " union all";
                    }
                    #endregion 完成

                    // The run-mode text is looked up by the IDU's RunModel number.
                    strRunModel = PubParameterUnit.G_IDURunModeLoad[indEntity.RunModel.ToString()].ToString();

                    // Enum.GetName returns null when E_InDoorModelName has no member with this
                    // value, and the null adds nothing to the SQL text.
                    string strInDoorModelName = Enum.GetName(typeof(E_InDoorModelName), indEntity.IDUTypes);


                    strOneInsertString += "  select null," +
                            indEntity.FrameNo + ",'" +
                            indEntity.Date.ToString("s") + "'," +
                            indEntity.RefSys_Address + "," + indEntity.Address +
                            ",'" + strInDoorModelName + "','" +
                            indEntity.IDHPs + "','" +
                            indEntity.FP + "','" +
                            strRunModel + "','" +
                            indEntity.ReqCap + "','" +
                            PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.SetTemperature)).ToString() + "','" +
                            PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.InDoorTemperature)).ToString() + "','" +
                            indEntity.WSP + "','" +
                            indEntity.EXV + "','" +
                            PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.T2A)).ToString() + "','" +
                            PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Convert.ToDouble(indEntity.T2B)).ToString() + "','" +
                            m_strPressureUnit + "','" +
                            strDSH + "','" +
                            strZLSSJGRD + "','" +
                            strZRSSJGLD + "','" +
                            strZRSJYXS + "' ";
                    strReturnValue.Append(strOneInsertString);
                    intSystemCount++;
                }
                catch (Exception)
                {
                    throw;
                }


            }
            #endregion 完成

            return strReturnValue;
        }
        /// <summary>
        /// 拼接配置地址插入数据库语句
        /// </summary>
        /// <returns></returns>
        private static string funJoinAddressInsertString()
        {
            // The SYSTEM row fills all 18 columns that each union branch must have.
            string strReturnValue = "insert into ConfigTree_Table ";
            List<ConfigTree> lstSystem = m_dicSystemAddress["SYSTEM"];
            foreach (ConfigTree ctSystem in lstSystem)
            {
                // The model name is looked up by the first digit of each listOutType code.
                strReturnValue += " select null , 'SYSTEM'," + m_intSelectSystem + "," + ctSystem.address +
                    ",'" + ctSystem.SystemModelEnum + "','" +
                    ctSystem.HPint + "','" + PubParameterUnit.listOutType.Find(o => Convert.ToInt32(o.Code.Substring(0, 1)) == (int)ctSystem.SystemModelEnum).Name + "','" +
                    m_intTotalHP + "'," + ctSystem.TonInt +
                    ",'" + PubParameterUnit.G_TemperatureType + "'," + m_intODUNums +
                    "," + m_intIDUNums + ",'" + m_intHaveMS + "','" +
                    ctSystem.RunModelEnum + "','" +
                    ctSystem.DefrostingInt + "','" +
                    ctSystem.ReoilInt + "','" +
                    ctSystem.Preheat1Int + "','" +
                    ctSystem.Preheat2Int + "' ";
            }

            // MS and ODU/IDU rows fill only the columns they have; the rest are empty or null, so
            // every union branch keeps the same column count.
            if (m_intHaveMS > 0)
            {
                List<ConfigTree> lstMS = m_dicSystemAddress["MS"];
                foreach (ConfigTree ctMS in lstMS)
                {
                    strReturnValue += " union all  select null , 'MS'," + m_intSelectSystem + "," + ctMS.address +
                    ",'','','',null,'','',null,null,'','','','','','' "; //为其他值赋为null
                }
            }

            List<ConfigTree> lstODU = m_dicSystemAddress["ODU"];
            foreach (ConfigTree ctODU in lstODU)
            {
                // ODU rows put the ODU's model, HPint and model name into columns 5..7; entries
                // for ODUs that did not reply keep the ConfigTree defaults.
                strReturnValue += " union all  select null , 'ODU'," + m_intSelectSystem + "," + ctODU.address +
                ",'" + ctODU.SystemModelEnum + "','"
                + ctODU.HPint.ToString() + "','" + PubParameterUnit.listOutType.Find(o => Convert.ToInt32(o.Code.Substring(0, 1)) == (int)ctODU.SystemModelEnum).Name + "',null" +
                    ",'','',null,null,'','','','','','' "; //为其他值赋为null
            }

            List<ConfigTree> lstIDU = m_dicSystemAddress["IDU"];
            foreach (ConfigTree ctIDU in lstIDU)
            {
                // IDU rows put the type, HPint and the text from P_funInDoorModeExChange into the
                // same three columns.
                strReturnValue += " union all  select null , 'IDU'," + m_intSelectSystem + "," + ctIDU.address +
                ",'" + ctIDU.InDoorEnum + "','"
                + ctIDU.HPint + "','" + PubMethodUnit.P_funInDoorModeExChange((int)ctIDU.InDoorEnum) + "',null" +
                    ",'','',null,null,'','','','','','' "; //为其他值赋为null
            }

            return strReturnValue;
        }
        #endregion 完成

        #region 解码相关

        #region 得到摄制度温度的值
        /// <summary>
        /// 得到摄氏度温度的值
        /// </summary>
        /// <param name="sngTempValue">转换温度的温度值</param>
        /// <returns></returns>
        private static float funGetTempM2A50Fa(float sngTempValue)
        {
            if (PubParameterUnit.G_TemperatureType == E_Temperature.Celsius)
            {
                // The raw byte is stored as 2 × (°C) + 50. For example, 80 gives 15 °C and 0 gives
                // -25 °C. In Fahrenheit mode the raw value is returned unchanged.
                return (sngTempValue - 50) / 2;
            }
            else
            {
                return sngTempValue;
            }

        }

        private static float funGetTempM2A50(float sngTempValue)
        {
            // Same decoding as funGetTempM2A50Fa, but it always decodes, whatever the display
            // unit, so callers pass the result through funGetTempByType afterwards.
            return (sngTempValue - 50) / 2;
        }
        #endregion 得到摄制度温度的值
        #region 得到摄制度温度的值转化为华摄氏度或摄氏度
        /// <summary>
        /// 得到摄制度温度的值转化为华摄氏度或摄氏度
        /// </summary>
        /// <param name="sngTempValue">转换温度的温度值</param>
        /// <returns></returns>
        private static double funGetTempByType(float sngTempValue)
        {
            // Math.Round rounds halves to even, so raw 55 decodes to 2.5 and is stored as 2, while
            // 3.5 would become 4.
            if (PubParameterUnit.G_TemperatureType == E_Temperature.Celsius)
            {
                return Math.Round(sngTempValue, 0);
            }
            else
            {
                // Converts Celsius to Fahrenheit and rounds. For example, 15 °C gives 32 + 27 =
                // 59.
                return Math.Round(32 + sngTempValue * Convert.ToSingle(1.8), 0);
            }
        }
        private static float funGetTempC(float sngTempValue)
        {
            if (PubParameterUnit.G_TemperatureType == E_Temperature.Celsius)
            {
                return sngTempValue;
            }
            else
            {
                // This is the inverse of funGetTempByType, used to hand Celsius values to the
                // diagnosis record. For example, 59 °F gives 15.
                return (sngTempValue - 32) / Convert.ToSingle(1.8);
            }

        }
        #endregion 得到摄制度温度的值转化为华摄氏度或摄氏度
        #region 得到真正的具有小数的PS值
        /// <summary>
        /// 得到真正的具有小数的PS值
        /// </summary>
        /// <param name="intPSValue">PS值</param>
        /// <param name="intRat">PS比率</param>
        /// <returns></returns>
        private static string funGetPS(int intPSValue, int intRat)
        {
            if (intRat == 0)
            {
                return "0";
            }
            else
            {
                // This is integer division, so 7 / 2 gives "3". A ratio of 0 returns "0" instead
                // of throwing.
                return (intPSValue / intRat).ToString();
            }
        }
        #endregion 得到真正的具有小数的PS值
        /// <summary>
        /// 通过该bit的值求得查询作业状态的十进制结果
        /// </summary>
        /// <param name="byteData">控制字节</param>
        /// <param name="intBitNo">比特位</param>
        /// <returns></returns>
        public static int funGetByteBit(byte byteData, int intBitNo)
        {
            // The mask is 2^bit. For example, bit 4 of 0x35 (binary 0011 0101) masks with 0x10 and
            // is set, so this returns E_YOrN.Y.
            int intPow = Convert.ToInt32(Math.Pow(2, intBitNo));

            // Bit numbers 8 and above give a mask wider than a byte, so the result is E_YOrN.N.
            if ((byteData & intPow) == intPow)
            {
                return (int)E_YOrN.Y;
            }
            else
            {
                return (int)E_YOrN.N;
            }
        }
        #region 得到故障码
        /// <summary>
        /// 得到故障码
        /// </summary>
        /// <param name="intFaultValue"></param>
        /// <returns></returns>
        private static string funGetFaultCode(int intFaultValue)
        {
            string strReturnValue = "";
            // Seven letters times twenty second characters give the 140 codes covered by 1..0x8C.
            string strCodeFirstWord = "E,C,F,H,P,L,U";
            string strCodeSecondWord = "0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F,H,L,P,U";
            // Only 1..0x8C (140) map to a letter-and-digit code. 0 and values above 140 come back
            // as two lowercase hex digits, so 0 gives "00".
            if (intFaultValue > 0x8C || intFaultValue == 0x00)
            {
                return intFaultValue.ToString("x2");
            }
            else
            {
                // (value - 1) / 20 picks the letter and (value - 1) % 20 picks the second
                // character. For example, 21 gives 1 and 0, which is "C0"; 140 gives 6 and 19,
                // which is "UU". In this branch the quotient always stays within 0..6.
                double dblDivisor = Math.Floor((intFaultValue - 1) / 20.0);
                int intRemainder = ((intFaultValue - 1) % 20);

                string[] strSpiltOne = strCodeFirstWord.Split(',');
                string[] strSpiltTwo = strCodeSecondWord.Split(',');
                if (dblDivisor <= 6 && dblDivisor >= 0)
                {
                    strReturnValue = strSpiltOne[(int)dblDivisor] + strSpiltTwo[intRemainder];
                }

                return strReturnValue;
            }
        }
        #endregion 完成
        /// <summary>
        /// 匹配机器类型
        /// </summary>
        /// <param name="intReceiveSystemModel">接受的系统模式</param>
        /// <returns></returns>
        private static int funMatchSystemModel(int intReceiveSystemModel)
        {
            // For example, raw 8 returns XDL.
            int intSelect = -1;
            switch (intReceiveSystemModel)
            {
                case (int)E_SystemModel.RHS:
                    intSelect = (int)E_SystemModel.RHS;
                    break;
                case (int)E_SystemModel.RB:
                    intSelect = (int)E_SystemModel.RB;
                    break;
                // The raw code 8 maps to 热回收结构, while a raw value equal to 热回收结构 maps to MSModel,
                // so raw values and enum values are not the same thing here.
                case 8:
                    intSelect = (int)E_SystemModel.XDL;
                    break;
                case (int)E_SystemModel.XDL:
                    intSelect = (int)E_SystemModel.MSModel;
                    break;

            }

            // Any raw code not listed falls back to 制热结构, so this method never returns -1.
            if (intSelect == -1)
            {
                intSelect = (int)E_SystemModel.RHS;
            }

            return intSelect;
        }

        #endregion 完成
    }
}
