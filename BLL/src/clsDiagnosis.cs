/*
 * Runs a diagnosis workflow on a background thread and reports progress, errors and completion
 * through PublicAPI. subThreadDiagnosis starts subDiagnosis, which first checks preconditions:
 * system model, run time, outdoor temperature and the share of indoor units running. It then sends
 * one DE command frame to the header outdoor unit, while other port traffic is paused through the
 * shared PubParameterUnit pause flags. If the reply contains 0xDE, it repeats five-minute
 * collection rounds through clsDiagnosisData, up to 24 of them, until funCheckStability finds
 * every watched value within its band, and then fills the result table. subDiagnosisStop ends a
 * run by aborting the thread.
 */
using System;
using System.Collections.Generic;
using CommonUnit.LogUnit;
using System.Threading;
using System.IO.Ports;
using Model.Entity;
using Model.Enum;
using CommonUnit.ControlUnit.Language;
using CommonUnit;

namespace BLL
{
    public class clsDiagnosis
    {
        /// <summary>
        /// Holds only the most recently started thread. Starting again replaces the reference, so
        /// subDiagnosisStop can reach only that thread.
        /// </summary>
        static Thread _threadDiagnosis;

        /// <summary>
        /// 是否打开端口成功 true-成功 false-不成功
        /// </summary>
        static bool m_boolSetPortOk = false;

        /// <summary>
        /// 是否需要发送数据
        /// </summary>
        public static bool m_DiagnosisSendData = false;

        /// <summary>
        /// Set true only when the reply to the DE command contains 0xDE, and set back to false on
        /// every normal exit from subDiagnosis.
        /// </summary>
        static bool m_StartDiagnosisFlag = false;

        /// <summary>
        /// 获取数据次数
        /// </summary>
        private const int mc_intCheckGetDataNums = 3;

        #region / * 诊断线程处理 * /
        /// <summary>
        /// 诊断相关－线程
        /// </summary>
        /// <param name="boolControllerIsAllowed"></param>
        public static void subThreadDiagnosis(bool boolControllerIsAllowed)
        {
            Logs.LogInfo("Diagnosis start");
            try
            {
                _threadDiagnosis = new Thread(subDiagnosis);
                // A background thread lets the process exit without waiting for a run that can
                // last up to two hours.
                _threadDiagnosis.IsBackground = true;
                _threadDiagnosis.Start();
            }
            catch (ThreadAbortException e)
            {
                Logs.LogInfo("诊断开始线程出错！", e);
            }
            catch (Exception e)
            {
                Logs.LogInfo("诊断开始出错！", e);
            }
        }

        /// <summary>
        /// 关闭线程
        /// </summary>
        public static void subDiagnosisStop()
        {
            try
            {
                Logs.LogInfo("Diagnosis stop");
                // Does nothing if no run was started or the last thread has already finished.
                if (_threadDiagnosis != null)
                {
                    if (_threadDiagnosis.IsAlive)
                    {
                        // The abort lands wherever the thread happens to be, including inside the
                        // pause handshake. In that case G_boolDiagnosisRequestPause is cleared by
                        // the finally block around the handshake.
                        _threadDiagnosis.Abort();
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                Logs.LogInfo("关闭线程出错!", e);
            }
            catch (Exception e)
            {
                Logs.LogInfo("关闭线程出错!", e);
            }
        }
        #endregion

        #region / * 诊断具体工作流 * /
        /// <summary>
        /// 诊断工作流
        /// </summary>
        private static void subDiagnosis()
        {
            Logs.LogInfo("do");
            try
            {
                if (!boolCheck())
                {
                    //诊断界面关闭变量
                    m_StartDiagnosisFlag = false;
                    return;
                }

                // Throws KeyNotFoundException if there is no "ODU" entry. The Find below returns
                // null when no unit is flagged as header, so reading .address then throws. In both
                // cases the outer catch logs the error and the run ends.
                List<ConfigTree> lstConfigTree = PubParameterUnit.G_dicSystemAddress["ODU"];
                int addr = lstConfigTree.Find(
                        (ConfigTree p) => { return p.isHeader; }).address;
                //先发命令进入确认界面
                //发送DE命令
                byte[] bytSendData = funGetSendData(PubParameterUnit.G_intSelectSystem, addr, 1, 4, "DE");

                // 清除队列中的命令
                PubParameterUnit.G_boolDiagnosisRequestPause = true;
                // Zero-filled, so a reply that never arrives leaves no 0xDE byte and the entry
                // check below fails.
                byte[] bytReceiveData = new byte[20];
                bool boolSend;
                try
                {
                    // Waits with no timeout for another thread to confirm the pause, polling every
                    // 100 ms until G_boolDiagnosisRequestPauseSuccess turns true.
                    while (!PubParameterUnit.G_boolDiagnosisRequestPauseSuccess)
                    {
                        Thread.Sleep(100);
                    }

                    // The reply is read into bytReceiveData, and only its contents decide the
                    // outcome below.
                    boolSend = clsPortFilter.funReceiveDataByFault(bytSendData, bytReceiveData, 20);
                }
                finally
                {
                    // 恢复刷新请求
                    PubParameterUnit.G_boolDiagnosisRequestPause = false;
                    PubParameterUnit.G_boolDiagnosisRequestPauseSuccess = false;
                }

                m_StartDiagnosisFlag = false;
                // A 0xDE anywhere among the 20 bytes counts as acceptance, not only at a fixed
                // position.
                foreach (byte item in bytReceiveData)
                {
                    if (item == 0xDE)
                    {
                        m_StartDiagnosisFlag = true;
                        break;
                    }
                }

                if (!m_StartDiagnosisFlag)
                {
                    Logs.LogInfo("进入测试模式失败，无法进行诊断！");
                    string strFailed = LanguageUnit.GetLanguageErrorMessage("2506");
                    PublicAPI.DiagnosisError(strFailed);
                    return;
                }

                //重置dt
                clsDiagnosisData.subInitDiagnosisDataTable();
                bool boolStable = false;
                // At most 24 rounds of five minutes each, so the run gives up after 120 minutes
                // (the two hours in the log below) if no round is stable.
                for (int zI = 0; !boolStable && zI < 24; zI++)
                {
                    // The open rate is rechecked before every round. If indoor units switch off
                    // mid-run, the diagnosis ends with the same error that boolCheck reports.
                    if (!boolCheckIDUOpenRate())
                    {
                        //诊断界面关闭变量
                        m_StartDiagnosisFlag = false;
                        return;
                    }
                    // Raised only for the five-minute wait and lowered again before the stability
                    // check reads the collected values.
                    clsDiagnosisData.P_boolFillDiagnosisData = true;
                    PublicAPI.StartDiagnosis("正在诊断...");
                    Thread.Sleep(5 * 60 * 1000);

                    clsDiagnosisData.P_boolFillDiagnosisData = false;

                    // A stable round ends the loop even if filling the result table fails. In that
                    // case no DiagnosisFinish is sent, only a log line.
                    if (funCheckStability())
                    {
                        //重置result
                        clsDiagnosisData.subInitDiagnosisResultTable();
                        if (clsDiagnosisData.funFillDiagnosisResult())
                        {
                            PublicAPI.DiagnosisFinish();
                        }
                        else
                        {
                            Logs.LogInfo("填写诊断结果集出错！");
                        }

                        boolStable = true;
                    }
                    // Cleared after every round, stable or not, so each round is judged on its own
                    // data.
                    clsDiagnosisData.p_subClearDiagnosisData();
                }
                if (!boolStable)
                {
                    Logs.LogInfo("两小时系统无法稳定，无法进行诊断！");
                    string strLargePipeLine = LanguageUnit.GetLanguageErrorMessage("2505");
                    PublicAPI.DiagnosisError(strLargePipeLine);
                    m_StartDiagnosisFlag = false;
                }

                // Repeating the reset means both the stable and the unstable path leave the flag
                // false.
                m_StartDiagnosisFlag = false;
            }
            catch (ThreadAbortException e)
            {
                Logs.LogInfo("诊断线程出错！", e);
            }
            catch (Exception e)
            {
                Logs.LogInfo("诊断出错！", e);
            }
        }

        /// <summary>
        /// 诊断检查--1.热回收2.开机时间大于30分3.室外温度-15~52之间4.开机内机比例大于80%
        /// </summary>
        /// <returns></returns>
        private static bool boolCheck()
        {
            try
            {
                //Check 1 如果为热回收的话
                List<ConfigTree> lstConfigTree = PubParameterUnit.G_dicSystemAddress["SYSTEM"];
                // Every SYSTEM entry must be RHS, and the first one that is not stops the check.
                // An empty list passes this step.
                foreach (ConfigTree item in lstConfigTree)
                {
                    if (item.SystemModelEnum != E_SystemModel.RHS)
                    {
                        Logs.LogInfo("不是热回收机型，无法进行冷媒诊断测试！");
                        string strRC = LanguageUnit.GetLanguageErrorMessage("2501");
                        PublicAPI.DiagnosisError(strRC);
                        return false;
                    }
                }

                //Check 2 开机时间是否大于30分钟
                long time1 = PubParameterUnit.RunTime;
                Logs.LogInfo("time " + time1);
                // Integer division truncates: RunTime 1799 gives 29 and fails, while 1800 gives 30
                // and passes.
                if (PubParameterUnit.RunTime / 60 < 30)
                {
                    Logs.LogInfo("开机时间低于30分钟，无法进行冷媒诊断测试！");
                    string strDenr = LanguageUnit.GetLanguageErrorMessage("2502");
                    PublicAPI.DiagnosisError(strDenr);
                    return false;
                }

                //Check 3 检查其他条件
                int intCheckConnectNum = 0;
                bool boolGetDataSuccess = false;
                // Up to three reads of the UI snapshot. Each empty read waits 10 s, so about 30 s
                // can pass before giving up. A snapshot whose SYSTEM list is empty uses up an
                // attempt without that wait.
                while (!boolGetDataSuccess && intCheckConnectNum < mc_intCheckGetDataNums)
                {
                    //获取数据并刷新
                    object objUIData = PubMethodUnit.GetUIDataQueue(E_Queue.UIShow);
                    if (objUIData != null)
                    {
                        Dictionary<string, object> dicUIData = null;
                        dicUIData = (Dictionary<string, object>)PubMethodUnit.Clone(objUIData);
                        List<SystemEntity> lstSystem = (List<SystemEntity>)dicUIData["SYSTEM"];
                        foreach (SystemEntity item in lstSystem)
                        {
                            // Set inside the loop, so success needs at least one SystemEntity, and
                            // every entry must then pass both checks.
                            boolGetDataSuccess = true;

                            //获取室外温度
                            Logs.LogInfo(item.T4);
                            float T4c = funGetTempC(Convert.ToSingle(item.T4));
                            Logs.LogInfo(T4c.ToString());
                            // The accepted window is above -15 and up to 52 °C, so -15 exactly
                            // fails and 52 passes. With Fahrenheit configured, 5 °F converts to
                            // -15 and is rejected.
                            if (T4c <= -15 || T4c > 52)
                            {
                                Logs.LogInfo("室外温度过低，无法进行冷媒诊断测试！");
                                string strT4c = LanguageUnit.GetLanguageErrorMessage("2503");
                                PublicAPI.DiagnosisError(strT4c);
                                return false;
                            }

                            //获取开机内机比例
                            int IDUC = Convert.ToInt32(item.IDUCs);
                            int IDU_OC = Convert.ToInt32(item.IDU_OCs);
                            float openrate = 0;
                            // A system with no indoor units gets rate 0 and fails. Example: 8
                            // running of 10 gives 0.8 and passes, while 7 of 10 gives 0.7 and
                            // fails.
                            if (IDUC > 0)
                            {
                                openrate = ((float)IDU_OC / IDUC);
                            }
                            else
                            {
                                openrate = 0;
                            }

                            if (openrate < 0.8)
                            {
                                Logs.LogInfo("内机开机比例低于80%，无法进行冷媒诊断测试！");
                                string strLargePipeLine = LanguageUnit.GetLanguageErrorMessage("2504");
                                PublicAPI.DiagnosisError(strLargePipeLine);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(10 * 1000);
                    }
                    intCheckConnectNum++;
                }
                if (!boolGetDataSuccess)
                {
                    Logs.LogInfo("数据获取有问题！");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                Logs.LogInfo("诊断检查出错！", e);
                return false;
            }
        }

        /// <summary>
        /// 检查内机开机比例
        /// </summary>
        /// <returns></returns>
        private static bool boolCheckIDUOpenRate()
        {
            try
            {
                //Check 3 检查其他条件
                int intCheckConnectNum = 0;
                bool boolGetDataSuccess = false;
                // Same retry pattern as the third check in boolCheck, but only the open-rate rule
                // is applied.
                while (!boolGetDataSuccess && intCheckConnectNum < mc_intCheckGetDataNums)
                {
                    //获取数据并刷新
                    object objUIData = PubMethodUnit.GetUIDataQueue(E_Queue.UIShow);
                    if (objUIData != null)
                    {
                        Dictionary<string, object> dicUIData = null;
                        dicUIData = (Dictionary<string, object>)PubMethodUnit.Clone(objUIData);
                        List<SystemEntity> lstSystem = (List<SystemEntity>)dicUIData["SYSTEM"];
                        foreach (SystemEntity item in lstSystem)
                        {
                            boolGetDataSuccess = true;

                            //获取开机内机比例
                            int IDUC = Convert.ToInt32(item.IDUCs);
                            int IDU_OC = Convert.ToInt32(item.IDU_OCs);
                            float openrate = 0;
                            if (IDUC > 0)
                            {
                                openrate = ((float)IDU_OC / IDUC);
                            }
                            else
                            {
                                openrate = 0;
                            }

                            if (openrate < 0.8)
                            {
                                Logs.LogInfo("内机开机比例低于80%，无法进行冷媒诊断测试！");
                                string strLargePipeLine = LanguageUnit.GetLanguageErrorMessage("2504");
                                PublicAPI.DiagnosisError(strLargePipeLine);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(10 * 1000);
                    }
                    intCheckConnectNum++;
                }
                if (!boolGetDataSuccess)
                {
                    Logs.LogInfo("数据获取有问题！");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                Logs.LogInfo("诊断检查出错！", e);
                return false;
            }
        }

        /// <summary>
        /// 检查系统稳定性-true为稳定 false为不稳定
        /// </summary>
        /// <returns></returns>
        private static bool funCheckStability()
        {
            Logs.LogInfo("检查稳定性");
            try
            {
                // Each watched value must vary by less than its limit over the collected data.
                // INV1, INV2 and T71–T73 must stay under 5; INV3, Tc, Te and T5 under 3; WSG1 and
                // WSG2 under 80. Example: Tc between 40 and 43 gives 3 and marks the round
                // unstable, while 40 to 42 passes.
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("INV1")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("INV1") >= 5)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("INV2")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("INV2") >= 5)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("INV3")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("INV3") >= 3)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("WSG1")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("WSG1") >= 80)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("WSG2")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("WSG2") >= 80)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("Tc")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("Tc") >= 3)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("Te")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("Te") >= 3)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("T71")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("T71") >= 5)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("T72")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("T72") >= 5)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("T73")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("T73") >= 5)
                {
                    return false;
                }
                if (clsDiagnosisData.funGetDiagnosisPropertyMax("T5")
                    - clsDiagnosisData.funGetDiagnosisPropertyMin("T5") >= 3)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // An exception counts as unstable, so the caller's loop moves on to the next
                // round.
                Logs.LogInfo("检查稳定性出错！", e);
                return false;
            }
        }
        #endregion

        #region / * 公用方法 * /
        /// <summary>
        /// 获取温度值的摄氏度
        /// </summary>
        /// <returns>摄氏温度值</returns>
        private static float funGetTempC(float sngTempValue)
        {
            // Only the Celsius setting passes values through; any other setting is treated as
            // Fahrenheit. Example: 125.6 °F → (125.6 − 32) / 1.8 ≈ 52.
            if (PubParameterUnit.G_TemperatureType == E_Temperature.C)
            {
                return sngTempValue;
            }
            else
            {
                return (sngTempValue - 32) / Convert.ToSingle(1.8);
            }
        }

        /// <summary>
        /// 得到要发送的命令
        /// </summary>
        /// <param name="intHighAddress"></param>
        /// <param name="intLowAddress"></param>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        private static byte[] funGetSendData(int intHighAddress, int intLowAddress, int first,
            int second, string strCommand)
        {
            try
            {
                // Frame layout: bytes 0–3 are a fixed header, 4 the low address, 5 the high
                // address, 6 the command, 7–8 the two parameters, and 9–16 filler 0xFF. Byte 17 is
                // the checksum and 18–19 a fixed trailer.
                byte[] bytSendData = new byte[20];
                byte mysend_byte = 0xff;
                byte bt = 0x00;
                byte xorall = 0X01;
                bytSendData[0] = 0xFE;
                bytSendData[1] = 0xAA;
                bytSendData[2] = 0x00;
                bytSendData[3] = 0x80;
                // Casting int to byte keeps only the low 8 bits, so an address of 300 is sent as
                // 44.
                bytSendData[4] = (byte)intLowAddress;
                bytSendData[5] = (byte)intHighAddress;
                // The command is parsed as hex, so "DE" becomes 0xDE. Text that is not hex throws
                // FormatException, and the method returns null.
                bytSendData[6] = Convert.ToByte(strCommand, 16);
                bytSendData[7] = (byte)first;
                bytSendData[8] = (byte)second;
                for (int zI = 9; zI < 17; zI++)
                {
                    bytSendData[zI] = 0xFF;
                }
                // The checksum covers bytes 2–16 with byte wraparound. Byte 17 is the two's
                // complement of that sum, (sum XOR 0xFF) + 1, so bytes 2–17 add to 0 modulo 256.
                // Example: a sum of 0x35 gives 0xCA + 1 = 0xCB.
                for (int i = 2; i < 17; i++)
                {
                    bt = (byte)(bt + bytSendData[i]);
                }
                bytSendData[17] = (byte)((bt ^ mysend_byte) + (xorall));

                bytSendData[18] = 0x55;
                bytSendData[19] = 0xFE;

                return bytSendData;
            }
            catch (Exception e)
            {
                Logs.LogInfo("发送命令组合出错！", e);
                return null;
            }
        }
        #endregion
    }
}
