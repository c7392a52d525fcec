/*
 * Adds checks around clsPort. The port methods forward to it and add their own logging and
 * messages for anything that escapes. funReceiveData holds PubParameterUnit.G_boolPortLock during
 * an exchange, logs sent and received bytes in hex and accepts a reply only if funCheckData
 * passes. funReceiveDataByFault makes the same exchange through clsPort.funReceiveDataByFault
 * without logging or checks. funCheckData reads the static fields set by the latest exchange, so
 * it must follow that exchange. funGetData builds a 20-byte command frame with the same checksum
 * rule.
 */
using System;
using System.Linq;
using System.IO.Ports;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using Model.Enum;
using LogUnit = CommonUnit.LogUnit;

namespace BLL
{
    class clsPortFilter
    {
        #region 定义字段
        /// <summary>
        /// Reference to the caller's send array from the latest exchange, read by funCheckData for
        /// the address comparison.
        /// </summary>
        private static byte[] m_byteSendData;
        /// <summary>
        /// Set only after clsPort reports success, so after a failed exchange it still refers to an
        /// earlier reply.
        /// </summary>
        private static byte[] m_byteReceiveData;

        /// <summary>
        /// Expected reply length of the latest exchange; funCheckData rejects buffers of any other
        /// length.
        /// </summary>
        private static int m_IntReceiveByteNums;
        #endregion

        #region 构造函数
        public clsPortFilter()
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
                // clsPort.funSetPort already logs, shows error 2001 and returns to the UI app for
                // its own failures; this catch covers only what escapes it.
                return clsPort.funSetPort(strPortName, intBaudRate, intDataBits, enumStopBits, enumParity);
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("2001 串口设置错误！", ex);
                string strError = LanguageUnit.GetLanguageErrorMessage("2001");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strError);

                PublicAPI.ReturnUIApp();
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public static bool funOpenPort()
        {
            try
            {
                // clsPort.funOpenPort handles its own failures and error counter; this catch adds
                // no counting.
                return clsPort.funOpenPort();
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("2002 打开串口出错！", ex);
                string strError = LanguageUnit.GetLanguageErrorMessage("2002");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strError);


                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 检查端口
        /// </summary>
        /// <returns></returns>
        public static bool funCheckOpenPort()
        {
            try
            {
                return clsPort.funCheckOpenPort();
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("2002 打开串口出错！", ex);
                string strError = LanguageUnit.GetLanguageErrorMessage("2002");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strError);

                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// ms专用检查端口
        /// </summary>
        /// <returns></returns>
        public static bool funCheckOpenPortByMS()
        {
            try
            {
                return clsPort.funCheckOpenPortByMS();
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("2002 打开串口出错！", ex);
                string strError = LanguageUnit.GetLanguageErrorMessage("2002");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strError);

                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public static bool funClosePort()
        {
            try
            {
                return clsPort.funClosePort();
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("关闭串口出错！", ex);

                return false;
            }
            finally
            {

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
                // The lock flag stays true for the whole exchange and is cleared on every return
                // path, including the catch.
                PubParameterUnit.G_boolPortLock = true;


                m_byteSendData = byteSendData;
                m_IntReceiveByteNums = intSetReceiveByteNums;


                if (clsPort.funReceiveData(byteSendData, byteReceiveData, intSetReceiveByteNums))
                {
                    m_byteReceiveData = byteReceiveData;

                    // Each byte is appended as a space plus two lowercase hex digits, for example
                    // "Send    fe aa"; both labels are seven characters, so the two lines align.
                    string strBuilder = "Send   ";
                    for (int i = 0; i < m_byteSendData.Count(); i++)
                    {
                        strBuilder = strBuilder + " " + m_byteSendData[i].ToString("x2");
                    }
                    LogUnit.Logs.LogInfo(strBuilder);

                    string strBuilder1 = "Receive";
                    // The whole caller buffer is dumped, including the 0xFE bytes clsPort placed
                    // at both ends.
                    for (int i = 0; i < m_byteReceiveData.Count(); i++)
                    {
                        strBuilder1 = strBuilder1 + " " + m_byteReceiveData[i].ToString("x2");
                    }
                    LogUnit.Logs.LogInfo(strBuilder1);

                    // A reply that arrived but fails the checks is reported as false, yet it stays
                    // in the caller's buffer.
                    if (funCheckData())
                    {
                        PubParameterUnit.G_boolPortLock = false;
                        return true;
                    }
                    else
                    {
                        PubParameterUnit.G_boolPortLock = false;
                        return false;
                    }
                }
                else
                {
                    PubParameterUnit.G_boolPortLock = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                PubParameterUnit.G_boolPortLock = false;

                CommonUnit.LogUnit.Logs.LogInfo("发送接收数据出错！", ex);
                return false;
            }

        }


        //filter log触发函数
        public static bool funReceiveDataByFault(byte[] byteSendData, byte[] byteReceiveData, int intSetReceiveByteNums)
        {

            try
            {
                // Same locking as funReceiveData, but the result of clsPort.funReceiveDataByFault
                // is returned without hex logging or funCheckData.
                PubParameterUnit.G_boolPortLock = true;


                m_byteSendData = byteSendData;
                m_IntReceiveByteNums = intSetReceiveByteNums;


                if (clsPort.funReceiveDataByFault(byteSendData, byteReceiveData, intSetReceiveByteNums))
                {
                    m_byteReceiveData = byteReceiveData;

                    PubParameterUnit.G_boolPortLock = false;
                    return true;
                }
                else
                {
                    PubParameterUnit.G_boolPortLock = false;
                    return false;      
                }
            }
            catch (Exception ex)
            {
                PubParameterUnit.G_boolPortLock = false;

                CommonUnit.LogUnit.Logs.LogInfo("发送接收数据出错！", ex);
                return false;
            }
        }
        #endregion

        #region 检查数据是否收到

        /// <summary>
        /// 生成发送命令
        /// </summary>
        /// <returns></returns>
        private static byte[] funGetData(int intHighAddress, int intLowAddress, string strCommand)
        {
            try
            {

                //获取字节位
                byte[] byteSendOrder = new byte[20];


                //定义变量   
                const byte high = 0xff;
                byte sum = 0x00;
                const byte ini = 0x01;


                //开头结尾
                byteSendOrder[0] = 0xfe;
                // Layout: 0xFE, 0xAA, 0x00, 0x80, low address, high address and command, then ten
                // zero bytes at 7 to 16, the checksum at 17, 0x55 at 18 and 0xFE at 19.
                byteSendOrder[1] = 0xaa;

                //组合数据
                byteSendOrder[2] = 0x00;
                byteSendOrder[3] = 0x80;
                // The int addresses are cast to byte, keeping only their low 8 bits.
                byteSendOrder[4] = (byte)intLowAddress;

                byteSendOrder[5] = (byte)intHighAddress;
                // strCommand is parsed as hexadecimal, so "C0" gives 0xC0; a non-hex string throws
                // FormatException and the method returns null.
                byteSendOrder[6] = System.Convert.ToByte(strCommand, 16);


                //填充数据
                for (int i = 7; i < 17; i++)
                {
                    byteSendOrder[i] = 0x00;
                }



                //生成校验和
                for (int i = 2; i < 17; i++)
                {
                    // Byte addition wraps modulo 256.
                    sum += byteSendOrder[i];
                }

                // The checksum is the two's complement of the sum of bytes 2 to 16. For low 1,
                // high 0, command "C0": 0x80+0x01+0xC0 = 0x141, wrapped to 0x41; 0x41 XOR 0xFF =
                // 0xBE, plus 1 gives 0xBF.
                byteSendOrder[17] = (byte)((sum ^ high) + ini);

                //字节位赋值
                byteSendOrder[18] = 0x55;



                //开头结尾
                byteSendOrder[19] = 0xfe;


                return byteSendOrder;
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("发送命令组合出错！", ex);
                return null;
            }

        }


        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns></returns>
        private static bool funCheckData()
        {
            try
            {
                // Rejects a buffer whose length differs from the count requested for this
                // exchange.
                if (m_byteReceiveData.Count() != m_IntReceiveByteNums)
                {
                    return false;
                }

                // Reply bytes 2 and 3 must equal sent bytes 4 and 5, which in the funGetData
                // layout hold the low and high address.
                if (m_byteReceiveData[3] != m_byteSendData[5] || m_byteReceiveData[2] != m_byteSendData[4])
                {
                    return false;
                }

                // A zero at index 0 is rejected; clsPort.funReceiveData writes 0xFE there on both
                // of its success paths.
                if (m_byteReceiveData[0] == 0)
                {
                    return false;
                }

                //生成校验码
                byte byteSum = 0x00;
                // Same checksum rule as funGetData over bytes 2 to Count-4, compared with the byte
                // at Count-3. With 20 bytes, indices 2 to 16 are summed and checked against index
                // 17, and 18 and 19 are not examined.
                for (int i = 2; i < m_byteReceiveData.Count() - 3; i++)
                {
                    byteSum += m_byteReceiveData[i];
                }

                byte byteHigh = 0xff;

                byte byteIni = 0x01;

                byte byteCheck = (byte)((byteSum ^ byteHigh) + byteIni);

                if (m_byteReceiveData[m_byteReceiveData.Count() - 3] != byteCheck)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a null buffer before a first successful exchange, is
                // logged and counted as a failed check.
                CommonUnit.LogUnit.Logs.LogInfo("检查数据出错！", ex);
                return false;
            }
        }
        #endregion
    }

}
