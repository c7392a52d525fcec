/*
 * Drives one shared static SerialPort. A caller configures it, opens it, and then each
 * funReceiveData or funReceiveDataByFault call writes a command, polls BytesToRead in 10 ms steps
 * and copies the reply starting at 0xAA into the caller's buffer between two 0xFE bytes. When
 * PubParameterUnit.G_MSDiagnosis_Flag is set, funSetPort also hooks m_Port_DataReceivedAll, or
 * starts a poll thread under Mono. That handler gathers unsolicited bytes in buffertemp, parses
 * D3, C0 and D0 frames from 200-byte windows and writes the results into clsMsMonitor state and
 * global settings. All state is static and shared.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Text;
using System.Collections.Generic;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using System.Threading;
using Model.Enum;
using Model;
using LogUnit = CommonUnit.LogUnit;


namespace BLL
{
    public class clsPort
    {
        #region 定义参数
        /// <summary>
        /// One port instance serves every method here, so settings and open state carry over
        /// between calls, and a close by any caller affects all others.
        /// </summary>
        private static SerialPort m_Port = new SerialPort();
        private static int m_intSetReceiveByteNums = 0;
        private const int m_intMaxWaitTime = 15;  // 最大等待次数，超过则放弃接收数据

        /// <summary>
        /// Upper bound on Open attempts per call; SerialPort.Open throws when it fails, so the loop
        /// repeats only if Open returns with the port still closed.
        /// </summary>
        private const int m_intReopenNums = 3;   //重新打开串口次数
        /// <summary>
        /// Counts failures in funOpenPort and funCheckOpenPort across calls. A failure when it
        /// already reads 2, the third counted one, resets it and calls PublicAPI.ReturnUIApp.
        /// </summary>
        private static int m_intOpenErrorNumber = 0;   //打开端口的错误次数

        /// <summary>
        /// Written into index 0 and the last index of each reply buffer filled by the receive
        /// methods.
        /// </summary>
        private const byte mc_byteFE = 0xfe;   //停止位
        /// <summary>
        /// Marks where a reply starts in the raw bytes read from the port.
        /// </summary>
        private const byte mc_byteAA = 0xaa;  //起始位

        /// <summary>
        /// Stays 0 until the first D3 frame is parsed, then becomes 1; nothing in this class sets
        /// it back.
        /// </summary>
        public static int firstFlag = 0;
        /// <summary>
        /// Holds the number from the first D3 frame seen, not a computed minimum; each later D3
        /// frame carrying that number again raises clsMsMonitor.searchCount.
        /// </summary>
        public static int minMSNumber = 0;
        /// <summary>
        /// Highest MS number parsed from D3 frames so far.
        /// </summary>
        public static int maxMSNumber = 0;
        /// <summary>
        /// Number from the most recent D3 frame; -1 until one arrives.
        /// </summary>
        public static int currentMSNumber = -1;
        /// <summary>
        /// Bytes read by m_Port_DataReceivedAll that are not yet consumed; parsing waits until at
        /// least 200 are held.
        /// </summary>
        public static List<byte> buffertemp = new List<byte>();
        /// <summary>
        /// Working copy of the first 200 bytes of buffertemp; matched frames are cleared from it
        /// during a scan so they cannot match twice.
        /// </summary>
        public static byte[] msbyteReceivData = new byte[200];
        /// <summary>
        /// Poll thread used only under Mono; kept so subStartReceiveByMono can tell whether one is
        /// still alive.
        /// </summary>
        private static Thread m_threadReceiveByMono;

        #endregion

        #region 类构造函数

        /// <summary>
        /// Every member is static, so an instance carries no state.
        /// </summary>
        public clsPort()
        {

        }

        #endregion
        #region 操作串口
        /// <summary>
        /// 根据端口号，波特率，数据位，停止位，校验位设置串口参数
        /// </summary>
        public static bool funSetPort(string strPortName, int intBaudRate, int intDataBits, System.IO.Ports.StopBits enumStopBits,
                               System.IO.Ports.Parity enumParity)
        {
            try
            {
                // Closed first because SerialPort refuses a PortName change while open; the port
                // stays closed on return, so funOpenPort or funCheckOpenPort must follow.
                if (m_Port.IsOpen)
                {
                    m_Port.Close();
                }

                m_Port.BaudRate = intBaudRate;
                m_Port.DataBits = intDataBits;
                m_Port.StopBits = enumStopBits;
                m_Port.Parity = enumParity;
                m_Port.DtrEnable = false;
                m_Port.RtsEnable = false;
                m_Port.Encoding = Encoding.ASCII;
                m_Port.PortName = strPortName;
                // Each call with the flag set adds another subscription of the same handler.
                // funClosePort removes one subscription, and only when the port is open and the
                // flag is still set.
                if (PubParameterUnit.G_MSDiagnosis_Flag)
                {
                    m_Port.DataReceived += new SerialDataReceivedEventHandler(m_Port_DataReceivedAll);
                    subStartReceiveByMono();
                }
               
            }
            catch (Exception ex)
            {
                // Unlike funSetPortByAuto, a failure here is logged, shown as localized error 2001
                // and sends the program back to the UI app before returning false.
                LogUnit.Logs.LogInfo("2001 串口设置错误", ex);
                string strError = LanguageUnit.GetLanguageErrorMessage("2001");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strError);

                PublicAPI.ReturnUIApp();
                return false;
            }
            finally
            {

            }
            return true;
        }

        /// <summary>
        /// Mono的SerialPort从不触发DataReceived：MS标志置位期间由后台线程轮询端口，代为调用接收解析
        /// </summary>
        private static void subStartReceiveByMono()
        {
            // Type.GetType("Mono.Runtime") is null outside Mono, so on other runtimes the
            // DataReceived event alone drives parsing; the IsAlive check keeps at most one poll
            // thread running.
            if (Type.GetType("Mono.Runtime") == null || (m_threadReceiveByMono != null && m_threadReceiveByMono.IsAlive))
                return;
            m_threadReceiveByMono = new Thread(() =>
            {
                // The loop ends as soon as the flag is cleared; a later funSetPort with the flag
                // set starts a new thread.
                while (PubParameterUnit.G_MSDiagnosis_Flag)
                {
                    if (m_Port.IsOpen)
                        m_Port_DataReceivedAll(m_Port, null);
                    Thread.Sleep(10);
                }
            });
            // Background, so it does not keep the process alive on exit.
            m_threadReceiveByMono.IsBackground = true;
            m_threadReceiveByMono.Start();
        }

        /// <summary>
        /// 根据端口号，波特率，数据位，停止位，校验位设置串口参数
        /// </summary>
        public static bool funSetPortByAuto(string strPortName, int intBaudRate, int intDataBits, System.IO.Ports.StopBits enumStopBits,
                               System.IO.Ports.Parity enumParity)
        {
            try
            {
                // Same settings as funSetPort, but with no DataReceived subscription and no
                // message or UI return on failure, so it can be tried repeatedly without
                // user-facing effects.
                if (m_Port.IsOpen)
                {
                    m_Port.Close();
                }

                m_Port.BaudRate = intBaudRate;
                m_Port.DataBits = intDataBits;
                m_Port.StopBits = enumStopBits;
                m_Port.Parity = enumParity;
                m_Port.DtrEnable = false;
                m_Port.RtsEnable = false;
                m_Port.Encoding = Encoding.ASCII;
                m_Port.PortName = strPortName;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {

            }
            return true;
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public static bool funOpenPort()
        {
            try
            {
                // Closing first means an already open port is always reopened; funCheckOpenPort is
                // the variant that keeps an open port as it is.
                if (m_Port.IsOpen)
                {
                    m_Port.Close();
                }

                int intNumber = 0;

                do
                {
                    m_Port.Open();
                    intNumber += 1;
                }
                while (intNumber < m_intReopenNums && !m_Port.IsOpen);
            }
            catch (Exception ex)
            {
                // Each failure logs, shows localized error 2002 and updates m_intOpenErrorNumber,
                // which decides when the UI app is returned to.
                LogUnit.Logs.LogInfo("2002 打开串口出错！", ex);
                string strError = LanguageUnit.GetLanguageErrorMessage("2002");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strError);


                if (m_intOpenErrorNumber >= 2)
                {
                    m_intOpenErrorNumber = 0;
                    PublicAPI.ReturnUIApp();
                }
                else
                {
                    m_intOpenErrorNumber += 1;
                }


                return false;
            }
            finally
            {

            }
            return true;
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public static bool funOpenPortWithoutException()
        {
            // Same close-and-reopen as funOpenPort without any catch, so exceptions from Close or
            // Open reach the caller, and the method returns true whenever it returns.
            if (m_Port.IsOpen)
            {
                m_Port.Close();
            }

            int intNumber = 0;

            do
            {
                m_Port.Open();
                intNumber += 1;
            }
            while (intNumber < m_intReopenNums && !m_Port.IsOpen);

            return true;
        }

        /// <summary>
        /// 检查端口
        /// </summary>
        /// <returns></returns>
        public static bool funCheckOpenPort()
        {
            try
            {
                // An open port is returned as is; the failure handling below matches funOpenPort
                // and shares its error counter.
                if (m_Port.IsOpen)
                {
                    return true;
                }

                int intNumber = 0;

                do
                {
                    m_Port.Open();
                    intNumber += 1;
                }
                while (intNumber < m_intReopenNums && !m_Port.IsOpen);
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("2002 打开串口出错！", ex);
                string strError = LanguageUnit.GetLanguageErrorMessage("2002");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strError);


                if (m_intOpenErrorNumber >= 2)
                {
                    m_intOpenErrorNumber = 0;
                    PublicAPI.ReturnUIApp();
                }
                else
                {
                    m_intOpenErrorNumber += 1;
                }

                return false;
            }
            finally
            {

            }
            return true;
        }

        /// <summary>
        /// ms专用检查端口
        /// </summary>
        /// <returns></returns>
        public static bool funCheckOpenPortByMS()
        {
            // Reports the open state only and never tries to open the port.
            return m_Port.IsOpen;            
        }


        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public static bool funClosePort()
        {
            try
            {
                if (m_Port.IsOpen)
                {
                    // Detached before Close so the parser stops being called; the new delegate
                    // wraps the same static method, so removal matches an earlier subscription.
                    if (PubParameterUnit.G_MSDiagnosis_Flag) m_Port.DataReceived -= new SerialDataReceivedEventHandler(m_Port_DataReceivedAll);
                    m_Port.Close();
                }

                // Also true when the port was never open.
                if (!m_Port.IsOpen)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("关闭串口出错！", ex);
                return false;
            }
        }

        /// <summary>
        /// 发送和接收数据
        /// </summary>
        /// <param name="byteSendData">发送数据</param>
        /// <param name="byteReceiveData">接收数据</param>
        /// <param name="intSetReceiveByteNums">需要接收的个数</param>
        /// <returns></returns>
        public static bool funReceiveData(byte[] byteSendData, byte[] byteReceiveData, int intSetReceiveByteNums)
        {

            try
            {
                m_intSetReceiveByteNums = intSetReceiveByteNums;


                // A closed port is opened here, which can show error 2002 and count toward the UI
                // return; an open port is kept as is.
                if (!m_Port.IsOpen)
                {
                    bool blOpen = funOpenPort();
                    if (!blOpen)
                    {
                        return false;
                    }
                }

                // Pause before each command, its length taken from
                // PubParameterUnit.G_SearchSpanTime.
                Thread.Sleep(PubParameterUnit.G_SearchSpanTime);

                //发送数据前先清空接收缓存区
                m_Port.DiscardInBuffer();

                //设置感应接收数据的字符数
                // Mono未实现此属性(设置即抛NotImplementedException)；下面轮询BytesToRead，不依赖它
                try { m_Port.ReceivedBytesThreshold = intSetReceiveByteNums; } catch (NotImplementedException) { }

                //发送数据
                m_Port.Write(byteSendData, 0, byteSendData.Count());


                //接收数据
                int intWaitTime = 0;     //等待时间

                // Next index to fill in byteReceiveData; index 0 is reserved for 0xFE.
                int intStructCount = 1;  //定义结构长度数
               
                // Index in the read chunk where the 0xAA start byte was found, -1 until found.
                int intStarLocation = -1; //开始位标志


                bool boolNoReceive = true; //没收到数据标志

                // Polls every 10 ms, so the wait is about G_WaitReturnSpanTime times 10 ms plus
                // read time; a value of 50 gives roughly 500 ms.
                while (intWaitTime < PubParameterUnit.G_WaitReturnSpanTime && boolNoReceive)
                {
                    Thread.Sleep(10);
                    // Waits until the whole expected count is buffered, then takes everything
                    // available in one read, which may hold more than the reply.
                    if (m_Port.BytesToRead >= intSetReceiveByteNums)
                    {
                        int intBtyeNums = m_Port.BytesToRead;
                        byte[] byteRead = new byte[intBtyeNums];
                        int intRead = m_Port.Read(byteRead, 0, intBtyeNums);
                       
                        byteReceiveData[0] = mc_byteFE;
                        //查找数据的起始位
                        for (int i = 0; i < intBtyeNums; i++)
                        {
                            //查找数据开头
                            if (intStarLocation != -1 && intStructCount < intSetReceiveByteNums - 1)
                            {
                                // After the start, bytes fill indices up to N-2 and the rest of
                                // the chunk is ignored. With N = 20, 0xAA goes to index 1, the
                                // next 17 bytes to indices 2 to 18, and index 19 gets 0xFE below.
                                byteReceiveData[intStructCount] = byteRead[i];
                                intStructCount++;
                            }
                            else
                            {
                                // An 0xAA counts as the start only if at least N-2 bytes, itself
                                // included, remain in the chunk, and only the first such 0xAA is
                                // taken.
                                if (intStarLocation == -1 && byteRead[i] == mc_byteAA && intBtyeNums - i >= intSetReceiveByteNums - 2)
                                {
                                    intStarLocation = i;
                                    byteReceiveData[intStructCount] = byteRead[i];
                                    intStructCount++;
                                }
                            }
                        }

                        // The closing 0xFE goes into the last slot whether or not a start byte was
                        // found. Completion is then set either way, and checking content is left
                        // to the caller, such as clsPortFilter.funCheckData.
                        byteReceiveData[intSetReceiveByteNums - 1] = mc_byteFE;

                        //设置接收数据完成标志
                        boolNoReceive = false;

                    }
                    intWaitTime++;
                }


                //超时没有接收到所要的数据
                if (boolNoReceive)
                {
                    if (CommonUnit.PubParameterUnit.G_boolAnalyticStart)
                    {
                        LogUnit.Logs.LogInfo("COM口没接收到数据！");
                    }

                    // Reached once the polls run out; since the loop stops at N bytes, this branch
                    // normally sees N-1 waiting bytes, or more that arrived after the last poll.
                    int intBtyeNums = m_Port.BytesToRead;
                    if (intBtyeNums >= intSetReceiveByteNums - 1)
                    {
                        // Reads straight into indices 1 to N-1, so no closing 0xFE is written in
                        // this path; with N = 20, 19 bytes fill indices 1 to 19.
                        int intReadNum = m_Port.Read(byteReceiveData, 1, intSetReceiveByteNums - 1);

                        // Accepts only when the byte at index 1 plus one equals 0xAA, that is when
                        // it is 0xA9; input is discarded below either way.
                        if (byteReceiveData[1] + 1 == mc_byteAA)
                        {
                            byteReceiveData[0] = mc_byteFE;
                            boolNoReceive = false;
                        }

                        //清空数据
                        m_Port.DiscardInBuffer();
                    }
                }

                // True when either the polled read or the timeout read produced a frame.
                return !boolNoReceive;



            }
            catch (Exception ex)
            {
                // Any exception during open, write or read is logged and reported as false.
                CommonUnit.LogUnit.Logs.LogInfo("发送接收数据出错！", ex);

                return false;
            }

        }

        //filter log触发的函数
        public static bool funReceiveDataByFault(byte[] byteSendData, byte[] byteReceiveData, int intSetReceiveByteNums)
        {

            // Same send, poll and timeout steps as funReceiveData, except for a fixed poll count,
            // a lower byte threshold, and a start byte that is accepted only in the first three
            // bytes of the chunk.
            try
            {
                m_intSetReceiveByteNums = intSetReceiveByteNums;


                if (!m_Port.IsOpen)
                {
                    bool blOpen = funOpenPort();
                    if (!blOpen)
                    {
                        return false;
                    }
                }

                Thread.Sleep(PubParameterUnit.G_SearchSpanTime);

                //发送数据前先清空接收缓存区
                m_Port.DiscardInBuffer();

                //设置感应接收数据的字符数
                // Mono未实现此属性(设置即抛NotImplementedException)；下面轮询BytesToRead，不依赖它
                try { m_Port.ReceivedBytesThreshold = intSetReceiveByteNums; } catch (NotImplementedException) { }

                //发送数据
                m_Port.Write(byteSendData, 0, byteSendData.Count());


                //接收数据
                int intWaitTime = 0;     //等待时间

                int intStructCount = 1;  //定义结构长度数

                int intStarLocation = -1; //开始位标志


                bool boolNoReceive = true; //没收到数据标志

                // A fixed 45 polls of 10 ms, about 450 ms, instead of
                // PubParameterUnit.G_WaitReturnSpanTime.
                while (intWaitTime < 45 && boolNoReceive)
                {
                    Thread.Sleep(10);
                    // Proceeds once N-2 bytes are waiting, two fewer than funReceiveData requires.
                    if (m_Port.BytesToRead >= intSetReceiveByteNums - 2)
                    {
                        int intBtyeNums = m_Port.BytesToRead;
                        byte[] byteRead = new byte[intBtyeNums];
                        int intRead = m_Port.Read(byteRead, 0, intBtyeNums);

                        // Each case shifts the chunk so an 0xAA at chunk index 0, 1 or 2 lands at
                        // index 1. The case depends on fixed positions, so it is the same for
                        // every i. The second case also copies the byte before 0xAA into index 0,
                        // and with no 0xAA in the first three bytes the middle of the buffer is
                        // left unchanged.
                        byteReceiveData[0] = mc_byteFE;
                        //查找数据的起始位
                        for (int i = 0; i < intBtyeNums; i++)
                        {
                            //查找数据开头
                            if (byteRead[0] == mc_byteAA && i + 1 < intSetReceiveByteNums)
                                byteReceiveData[i + 1] = byteRead[i];
                            else if (byteRead[1] == mc_byteAA && i < intSetReceiveByteNums)
                                byteReceiveData[i] = byteRead[i];
                            else if (byteRead[2] == mc_byteAA && i >= 1 && i - 1 < intSetReceiveByteNums)
                                byteReceiveData[i - 1] = byteRead[i];
                        }

                        // Overwrites whatever the shift put in the last slot, so at most N-2 bytes
                        // of the reply are kept.
                        byteReceiveData[intSetReceiveByteNums - 1] = mc_byteFE;
                        //设置接收数据完成标志
                        boolNoReceive = false;
                    }
                    intWaitTime++;
                }


                //超时没有接收到所要的数据
                if (boolNoReceive)
                {
                    if (CommonUnit.PubParameterUnit.G_boolAnalyticStart)
                    {
                        LogUnit.Logs.LogInfo("COM口没接收到数据！");
                    }

                    // Timeout path matches funReceiveData: N-1 bytes are read into index 1 onward,
                    // accepted only when index 1 holds 0xA9, then input is discarded.
                    int intBtyeNums = m_Port.BytesToRead;
                    if (intBtyeNums >= intSetReceiveByteNums - 1)
                    {
                        int intReadNum = m_Port.Read(byteReceiveData, 1, intSetReceiveByteNums - 1);

                        if (byteReceiveData[1] + 1 == mc_byteAA)
                        {
                            byteReceiveData[0] = mc_byteFE;
                            boolNoReceive = false;                            
                        }

                        //清空数据
                        m_Port.DiscardInBuffer();
                    }
                }

                return !boolNoReceive;



            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("发送接收数据出错！", ex);

                return false;
            }
        }

        /// <summary>
        /// Called from the DataReceived event, or with null args by the Mono poll thread.
        /// </summary>
        private static void m_Port_DataReceivedAll(object sender, SerialDataReceivedEventArgs e)
        {

            try
            {
                // Takes all waiting bytes per call; an empty port returns early without touching
                // the buffers.
                int intBtyeNums = m_Port.BytesToRead;
                if (intBtyeNums == 0)
                    return;



                byte[] byteRead = new byte[intBtyeNums];
                m_Port.Read(byteRead, 0, intBtyeNums);
                buffertemp.AddRange(byteRead);


                // Only windows of exactly 200 bytes are parsed; smaller amounts just accumulate
                // until a later call.
                if (buffertemp.Count >= 200)
                {
                    int len = 0;//数据长度  
                    // After the scan, start and len describe the last frame matched in this
                    // window, which decides how much of buffertemp is consumed.
                    int start = -1;//标示起始位  
                    int pro = 0;//标识数据来源

                    buffertemp.CopyTo(0, msbyteReceivData, 0, 200);
                    // Every offset is tried even after a match; cleared bytes of matched frames
                    // keep earlier data from matching again.
                    for (int i = 0; i < 199; i++)
                    {
                        // A D3 frame is 36 bytes: 0xAA at offset 0, 0xD3 at 3 and 0x55 at 35. The
                        // i + 35 < 199 bound means it must end by index 198. D3 frames are taken
                        // only while clsMsMonitor.searchCount is below 4.
                        if ((i + 35 < 199) && msbyteReceivData[i] == 0xAA && msbyteReceivData[i + 3] == 0xD3 && msbyteReceivData[i + 35] == 0x55 && clsMsMonitor.searchCount < 4)//判断数据起始位  
                        {
                            start = i;
                            pro = 0xD3;
                            len = 36;

                            byte[] byteTemp = new byte[len];
                            Array.Copy(msbyteReceivData, start, byteTemp, 0, len);

                            // Clears from index 0 up to, but not including, the frame's last byte,
                            // so nothing already matched can start another match.
                            Array.Clear(msbyteReceivData, 0, start + len - 1);
                            MSTubeInfo tubeInfo = new MSTubeInfo();
                            //开始解析数据   
                            tubeInfo.MSNumber =( byteTemp[1] + 1).ToString();
                            currentMSNumber = Convert.ToInt16(tubeInfo.MSNumber);
                            // Over flag comes from bit 2 of byte 21 via clsMonitor.funGetByteBit.
                            tubeInfo.OverFlag = clsMonitor.funGetByteBit(byteTemp[21], 2);
                            string strMSIDUAddress = "";
                            // Bytes 31 and 32 each add an address unless 0xFF: 5 and 0xFF give
                            // "5", 5 and 7 give "5,7", and two 0xFF give "--".
                            if (byteTemp[31] != 0xFF)
                            {
                                strMSIDUAddress = byteTemp[31].ToString();
                            }
                            if (byteTemp[32] != 0xFF)
                            {
                                strMSIDUAddress =( strMSIDUAddress == "")? strMSIDUAddress + byteTemp[32].ToString() :strMSIDUAddress + "," + byteTemp[32].ToString();
                            }
                            strMSIDUAddress = string.IsNullOrWhiteSpace(strMSIDUAddress) ? "--" : strMSIDUAddress;
                            tubeInfo.MSIDUAddress = strMSIDUAddress;

                            

                            // Entries are keyed by the MS number string; an existing entry only
                            // gets its flag and address updated.
                            var myTube = clsMsMonitor.lstAllInfo.FirstOrDefault(o => o.MSNumber == tubeInfo.MSNumber);
                            if (myTube == null)
                            {
                                clsMsMonitor.lstAllInfo.Add(tubeInfo);
                            }
                            else
                            {
                                myTube.OverFlag = tubeInfo.OverFlag;
                                myTube.MSIDUAddress = tubeInfo.MSIDUAddress;
                            }

                            //小于4次情况下才走else，首先得到当前和最小值必须相等。所以只要就是按循序连续接收，不能存在PopRammer已经发送搜寻命令，
                            //而D3还没有遍历到1个循环。同样对两端更大幅度的情况同样，searchCount要零散统计
                            //按收到的最小赋给minTubeNum，接收到数据时每增加1，当与minBreaker相等时，searchCount加1
                            if (firstFlag == 0)//发现D3中第一个层号，用前4个连续层号搜到一个循环
                            {
                                firstFlag = 1;
                                minMSNumber = Convert.ToInt16(tubeInfo.MSNumber);
                            }
                            else if (currentMSNumber == minMSNumber)//4台短路的情况处理，搜索次数达到通讯台数，结束循环
                            {
                                // Example: D3 numbers arrive as 3, 4, 5, 6, 3. The first 3 sets
                                // minMSNumber, and each later 3 adds one. After four returns to 3,
                                // searchCount is 4, so D3 parsing stops and C0 parsing can start.
                                clsMsMonitor.searchCount++;
                            }
                            // Tracks the highest number seen, independent of the search count.
                            if (Convert.ToInt16(tubeInfo.MSNumber) > maxMSNumber)
                                maxMSNumber = Convert.ToInt16(tubeInfo.MSNumber);

                        }
                        else if ((i + 39 < 199) && msbyteReceivData[i] == 0xAA && msbyteReceivData[i + 3] == 0xC0 && msbyteReceivData[i + 39] == 0x55 && clsMsMonitor.MSCheckFlag == false && clsMsMonitor.ThreadMSCheckFlag && clsMsMonitor.searchCount == 4)//判断数据起始位    
                        {
                            // A C0 frame is 40 bytes with 0x55 at offset 39. It is parsed only
                            // while searchCount is exactly 4, clsMsMonitor.ThreadMSCheckFlag is
                            // set and MSCheckFlag is still false.
                            start = i;
                            pro = 0xC0;
                            len = 40;

                            byte[] byteTemp = new byte[len];
                            Array.Copy(msbyteReceivData, start, byteTemp, 0, len);
                            Array.Clear(msbyteReceivData, 0, start + len - 1);
                            //开始解析数据   
                            CommonUnit.PubParameterUnit.G_TemperatureType = (E_Temperature)clsMonitor.funGetByteBit(byteTemp[37], 5);
                            // Bit 5 of byte 37 has just set G_TemperatureType, which later D0
                            // frames use for conversion. When bit 6 of byte 22 is 1, MSCheckFlag
                            // is set, and C0 frames are no longer parsed.
                            if (clsMonitor.funGetByteBit(byteTemp[22], 6) == 1)
                                clsMsMonitor.MSCheckFlag = true;
                        }
                        else if ((i + 31 < 199) && msbyteReceivData[i] == 0xAA && msbyteReceivData[i + 3] == 0xD0 && msbyteReceivData[i + 31] == 0x55)
                        {
                            // A D0 frame is 32 bytes with 0x55 at offset 31 and is parsed in every
                            // phase.
                            start = i;
                            pro = 0xD0;
                            len = 32;

                            byte[] byteReceiveData = new byte[len];
                            Array.Copy(msbyteReceivData, start, byteReceiveData, 0, len);
                            Array.Clear(msbyteReceivData, 0, start + len - 1);
                            //更新IDU的数据
                            MSIndoorTBInfoTemp itemIndoorInfo = clsMsMonitor.lstD0Info.Find(o => o.IndoorAddress == byteReceiveData[1] + 1);
                            // Entries are keyed by byte 1 plus one; a new entry is added under a
                            // lock on lstD0Info, while an existing one is updated in place.
                            if (itemIndoorInfo == null)
                            {
                                MSIndoorTBInfoTemp itemIndoorInfoNew = new MSIndoorTBInfoTemp();
                                itemIndoorInfoNew.IndoorAddress = byteReceiveData[1] + 1;
                                // T2B is set only when G_SystemConfig.CUnit is non-null: byte 7
                                // goes through PubMethodUnit.TemperatureConversion using the
                                // temperature type last set by a C0 frame.
                                if (PubParameterUnit.G_SystemConfig.CUnit != null)
                                {
                                    itemIndoorInfoNew.T2B = byteReceiveData[7].ToString();
                                    itemIndoorInfoNew.T2B = PubMethodUnit.TemperatureConversion(CommonUnit.PubParameterUnit.G_TemperatureType, Convert.ToDouble(itemIndoorInfoNew.T2B)).ToString();
                                }
                                lock (clsMsMonitor.lstD0Info)
                                {
                                    clsMsMonitor.lstD0Info.Add(itemIndoorInfoNew);
                                }
                            }
                            else
                            {
                                if (PubParameterUnit.G_SystemConfig.CUnit != null)
                                {
                                    itemIndoorInfo.T2B = byteReceiveData[7].ToString();
                                    itemIndoorInfo.T2B = PubMethodUnit.TemperatureConversion(CommonUnit.PubParameterUnit.G_TemperatureType, Convert.ToDouble(itemIndoorInfo.T2B)).ToString();
                                }
                            }
                        }
                    }
                    // After a match, buffertemp is trimmed through the end of the last matched
                    // frame, so a partial frame after it stays for the next window. With no match
                    // all 200 bytes are dropped, including any frame cut by the window edge.
                    if (start >= 0)
                    {
                        lock (buffertemp)
                        {
                            buffertemp.RemoveRange(0, start + len);
                        }
                    }
                    else
                    {
                        lock (buffertemp)
                        {
                            buffertemp.RemoveRange(0, 200);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // An exception before the trim leaves buffertemp unchanged, so the same window is
                // scanned again on the next call.
                CommonUnit.LogUnit.Logs.LogInfo("接收数据出错！", ex);
            }
              
        }
        #endregion       
    }
}
