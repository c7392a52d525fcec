/*
 * Reads stored fault records from the device over clsPortFilter on a background thread, decodes
 * the binary replies into per-model entities and loads them into the shared tables of
 * clsFaultRecordData. subThreadFaultRecordRead starts the worker, which raises a pause-request
 * flag in PubParameterUnit and waits for its acknowledgement before it sends 93 requests: one
 * header and 30 records for each of three groups. Replies are kept in static lists.
 * subFaultRecordDeal then validates the framed blocks inside each record with funCheckData and
 * passes each record's system, MS and ODU blocks to funFaultAnalytic, which fills static entity
 * lists according to clsMonitor.m_intSystemModel. Those lists are copied into the tables by
 * reflection and sorted, and PublicAPI is told whether the read finished or exited, while
 * subFaultRecordReadStop clears the flags and aborts the worker.
 */
namespace BLL {
    using CommonUnit;
    using CommonUnit.ControlUnit.Language;
    using CommonUnit.LogUnit;
    using Model;
    using Model.Entity;
    using Model.Enum;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// All state lives in static fields and only start and stop are public, so every run shares the
    /// same worker handle, raw reply lists and entity lists, and each run overwrites what the
    /// previous one left.
    /// </summary>
    public class clsFaultRecordRead {
        /// <summary>
        /// The only handle on the worker started by subThreadFaultRecordRead; each start replaces
        /// it, so subFaultRecordReadStop can only abort the most recently started thread.
        /// </summary>
        private static Thread _threadFaultRead;
        /// <summary>
        /// Raw 20-byte header replies whose first byte is non-zero; subFaultRecordDeal turns each
        /// one into the base time of the group named in its byte 8.
        /// </summary>
        private static List<byte[]> m_listTime = new List<byte[]>();
        /// <summary>
        /// Raw 282-byte (0x11a) fault records whose first or second byte is non-zero, in request
        /// order; both raw lists are cleared at the start of every device exchange.
        /// </summary>
        private static List<byte[]> m_listData = new List<byte[]>();
        /// <summary>
        /// These seven lists gather decoded entities from every record of one pass;
        /// funFaultAnalytic appends to them, and subFaultRecordDeal clears them first and then
        /// copies the lists for the current model into the tables.
        /// </summary>
        private static List<FaultHPOutDoorEntity> lstRBOutDoor = new List<FaultHPOutDoorEntity>();
        private static List<FaultRHSOutDoorEntity> lstRHSOutDoor = new List<FaultRHSOutDoorEntity>();
        private static List<FaultXDLOutDoorEntity> lstXDLOutDoor = new List<FaultXDLOutDoorEntity>();
        private static List<FaultSystemRBEntity> lstRBSystem = new List<FaultSystemRBEntity>();
        private static List<FaultSystemRHSEntity> lstRHSSystem = new List<FaultSystemRHSEntity>();
        private static List<FaultSystemXDLEntity> lstXDLSystem = new List<FaultSystemXDLEntity>();
        private static List<FaultMSEntity> lstMs = new List<FaultMSEntity>();

        /// <summary>
        /// Runs the read on a background thread so the caller returns at once, and IsBackground
        /// keeps the worker from holding the process open; a failure to create or start the thread
        /// is only logged, with no finish or exit notification.
        /// </summary>
        public static void subThreadFaultRecordRead() {
            try {
                _threadFaultRead = new Thread(new ThreadStart(clsFaultRecordRead.subFaultRecordRead));
                _threadFaultRead.IsBackground = true;
                _threadFaultRead.Start();
            } catch (Exception exception) {
                Logs.LogInfo("故障读取开始出错！", exception);
            }
        }

        public static void subFaultRecordReadStop() {
            try {
                // Both handshake flags are cleared before the abort, so code watching the pause
                // request stops seeing it even if the worker never reaches its own finally block.
                PubParameterUnit.G_boolFaultReadRequestPause = false;
                PubParameterUnit.G_boolFaultReadRequestPauseSuccess = false;
                // Abort raises ThreadAbortException inside subFaultRecordRead, whose handler logs
                // it, calls PublicAPI.FaultRecordReadExit and shows message "2602"; when the
                // worker has already ended, nothing is aborted.
                if ((_threadFaultRead != null) && _threadFaultRead.IsAlive) {
                    _threadFaultRead.Abort();
                }
            } catch (ThreadAbortException exception) {
                Logs.LogInfo("关闭线程出错!", exception);
            } catch (Exception exception2) {
                Logs.LogInfo("关闭线程出错!", exception2);
            }
        }

        /// <summary>
        /// The worker requests a pause, waits for the acknowledgement, performs the whole device
        /// exchange and releases the pause, and only then decodes, so parsing and table building
        /// run after the flags are cleared. The normal paths end in FaultRecordReadFinish or
        /// FaultRecordReadExit, and both catch blocks call FaultRecordReadExit.
        /// </summary>
        private static void subFaultRecordRead() {
            try {
                // The port exchange starts only after G_boolFaultReadRequestPauseSuccess turns
                // true, which is checked every 100 ms; nothing in this class sets it to true, so
                // the loop waits as long as it takes for it to be set from elsewhere.
                PubParameterUnit.G_boolFaultReadRequestPause = true;
                while (!PubParameterUnit.G_boolFaultReadRequestPauseSuccess) {
                    Thread.Sleep(100);
                }
                // The flags are cleared right after the exchange, before decoding, so the paused
                // work can resume while records are parsed; the finally block clears them again on
                // the exception paths.
                bool boolReadSuccess = funFaultRecordReadRealize();
                PubParameterUnit.G_boolFaultReadRequestPause = false;
                PubParameterUnit.G_boolFaultReadRequestPauseSuccess = false;
                if (boolReadSuccess) {
                    // The three table set-up calls must come before subFaultRecordDeal, which adds
                    // rows to these tables and reads the names of their first three columns for
                    // sorting.
                    clsFaultRecordData.subInitFaultSystemDataTable();
                    clsFaultRecordData.subInitFaultMSDataTable();
                    clsFaultRecordData.subInitFaultODUDataTable();
                    clsFaultRecordRead.subFaultRecordDeal();
                    // Success is judged by the system table alone: a read whose records yield no
                    // system row is reported as an exit with message "2601", the same message as a
                    // read that returned no records.
                    if (clsFaultRecordData.tableFaultSystemData.Rows.Count > 0) {
                        PublicAPI.FaultRecordReadFinish();
                        return;
                    }
                    PublicAPI.FaultRecordReadExit();
                    string strMessage = LanguageUnit.GetLanguageErrorMessage("2601");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strMessage);
                    return;
                }
                PublicAPI.FaultRecordReadExit();
                string strErrorMessage = LanguageUnit.GetLanguageErrorMessage("2601");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strErrorMessage);
            } catch (ThreadAbortException exception) {
                // Reached when subFaultRecordReadStop aborts this thread; the runtime raises the
                // abort again when this handler ends, but the finally block still clears the flags
                // first.
                Logs.LogInfo("故障读取线程出错！", exception);
                PublicAPI.FaultRecordReadExit();
                string strMessage = LanguageUnit.GetLanguageErrorMessage("2602");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strMessage);
            } catch (Exception exception2) {
                // Any other failure in the read or the decoding is reported like an abort, with
                // message "2602" rather than "2601".
                Logs.LogInfo("故障读取出错！", exception2);
                PublicAPI.FaultRecordReadExit();
                string strMessage = LanguageUnit.GetLanguageErrorMessage("2602");
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, strMessage);
            } finally {
                PubParameterUnit.G_boolFaultReadRequestPause = false;
                PubParameterUnit.G_boolFaultReadRequestPauseSuccess = false;
            }
        }

        /// <summary>
        /// Exchanges frames for the selected system: for each group 0 to 2 it sends one header
        /// request and then 30 record requests, 93 request/reply pairs in all. It returns true only
        /// if some record reply had a non-zero first or second byte; any exception is logged and
        /// returns false, and the caller then treats the read as failed even if some records were
        /// stored.
        /// </summary>
        private static bool funFaultRecordReadRealize() {
            bool boolHaveData = false;
            try {
                // Clearing both lists first means a new read never carries replies over from an
                // earlier one.
                m_listTime.Clear();
                m_listData.Clear();
                for (int intFaultBigNo = 0; intFaultBigNo < 3; intFaultBigNo++) {
                    // Header request with command 0xDB, differentiate 0 and record number 0. The
                    // low address is 0x60 plus four per system, so G_intSelectSystem 0 gives 0x60
                    // and 2 gives 0x68, and the system number itself goes in the high-address
                    // byte.
                    byte[] sendData = funGetSendData(PubParameterUnit.G_intSelectSystem, 0x60 + (PubParameterUnit.G_intSelectSystem * 4), "DB", 0, intFaultBigNo, 0);
                    string strSend = "fault Send    ";
                    for (int j = 0; j < sendData.Count<byte>(); j++) {
                        strSend = strSend + " " + j.ToString() + "/" + sendData[j].ToString("x2");
                    }
                    // The reply buffer starts zeroed, so only what the receive call writes into it
                    // decides whether the header is kept.
                    byte[] receiveData = new byte[20];
                    bool boolReceive = clsPortFilter.funReceiveData(sendData, receiveData, 20);
                    string strReceive = "fault Receive ";
                    for (int k = 0; k < receiveData.Count<byte>(); k++) {
                        strReceive = strReceive + " " + receiveData[k].ToString("x2");
                    }
                    // A header is kept only when byte 0 is non-zero; each kept header later
                    // supplies the base time for the group found in its byte 8.
                    if (receiveData[0] > 0) {
                        m_listTime.Add(receiveData);
                    }
                    // Record requests use differentiate 1, put the group in byte 8 and the record
                    // index 0 to 29 in byte 9, and read 282 bytes through funReceiveDataByFault.
                    for (int intFaultNo = 0; intFaultNo < 30; intFaultNo++) {
                        byte[] faultSendData = funGetSendData(PubParameterUnit.G_intSelectSystem, 0x60 + (PubParameterUnit.G_intSelectSystem * 4), "DB", 1, intFaultBigNo, intFaultNo);
                        string strFaultSend = "fault Send    ";
                        for (int j = 0; j < faultSendData.Count<byte>(); j++) {
                            strFaultSend = strFaultSend + " " + j.ToString() + "/" + faultSendData[j].ToString("x2");
                        }
                        byte[] faultReceiveData = new byte[0x11a];
                        bool boolFaultReceive = clsPortFilter.funReceiveDataByFault(faultSendData, faultReceiveData, 0x11a);
                        string strFaultReceive = "fault Receive ";
                        for (int k = 0; k < faultReceiveData.Count<byte>(); k++) {
                            strFaultReceive = strFaultReceive + " " + k.ToString() + "/" + faultReceiveData[k].ToString("x2");
                        }
                        // A reply whose bytes 0 and 1 are both zero counts as an empty slot and is
                        // dropped; any other reply is stored whole and marks the read as having
                        // data.
                        if ((faultReceiveData[0] > 0) || (faultReceiveData[1] > 0)) {
                            boolHaveData = true;
                            m_listData.Add(faultReceiveData);
                        }
                    }
                }
                return boolHaveData;
            } catch (Exception exception) {
                Logs.LogInfo("故障读取出错！", exception);
                return false;
            }
        }

        /// <summary>
        /// Decodes the stored replies and fills the shared tables. Group base times come from the
        /// header replies. Each record holds a 44-byte system block at offset 14, four 44-byte ODU
        /// blocks from offset 58 and a 44-byte MS block at offset 234; funCheckData validates each
        /// block, and only valid blocks reach funFaultAnalytic. An exception is logged and ends the
        /// pass, and rows already added stay in the tables.
        /// </summary>
        private static void subFaultRecordDeal() {
            try {
                lstMs.Clear();
                lstRBOutDoor.Clear();
                lstRHSOutDoor.Clear();
                lstXDLOutDoor.Clear();
                lstRBSystem.Clear();
                lstRHSSystem.Clear();
                lstXDLSystem.Clear();
                // Ends as the SystemModelEnum of the last ConfigTree under "SYSTEM", or -1 when
                // that list is empty; it only decides whether MS blocks are extracted, while the
                // table building below follows clsMonitor.m_intSystemModel.
                int intConfigSystemModel = -1;
                foreach (ConfigTree configTree in PubParameterUnit.G_dicSystemAddress["SYSTEM"]) {
                    intConfigSystemModel = (int)configTree.SystemModelEnum;
                }
                // Indexed by each header's byte 8, so that byte must be 0 to 2, the range of the
                // group numbers sent in requests; any other value throws and ends the pass in the
                // outer catch. A group with no stored header keeps default(DateTime), and its
                // records are timed from that.
                DateTime[] arrTime = new DateTime[3];
                foreach (byte[] byteTime in m_listTime) {
                    // The text is built as year-month-day hour:minute:second from bytes 16, 15,
                    // 14, 12, 11 and 10, with 2000 added to the year byte, and is read by
                    // DateTime.Parse under the current culture; component values that form no
                    // valid time throw.
                    arrTime[byteTime[8]] = DateTime.Parse((2000 + byteTime[0x10]).ToString() + "-" + byteTime[15].ToString() + "-" + byteTime[14].ToString() + " " + byteTime[0x0c].ToString() + ":" + byteTime[11].ToString() + ":" + byteTime[10].ToString());
                }
                foreach (byte[] byteData in m_listData) {
                    // These lists are created fresh for each record, so funFaultAnalytic only sees
                    // one record's blocks at a time: at most one system block, at most one MS
                    // block and up to four ODU blocks.
                    List<byte[]> listSystem = new List<byte[]>();
                    List<byte[]> listMS = new List<byte[]>();
                    List<byte[]> listODU = new List<byte[]>();
                    bool boolSystem = false;
                    bool boolODU = false;
                    // Byte 20 is the system block's command byte (offset 14 plus 6); funCheckData
                    // checks it again as byteSystem[6], together with the frame bytes, address
                    // range and checksum.
                    if (byteData[20].ToString("x2").ToUpper() == "C0") {
                        byte[] byteSystem = new byte[0x2c];
                        Array.Copy(byteData, 14, byteSystem, 0, 0x2c);
                        if (funCheckData(byteSystem, "C0")) {
                            boolSystem = true;
                            // The block's first byte, the 0xFE just checked, is replaced with the
                            // record's byte 8, so every entity's GroupNo read from byte 0 is the
                            // record's group. This must follow funCheckData, or the header check
                            // would fail.
                            byteSystem[0] = byteData[8];
                            listSystem.Add(byteSystem);
                        }
                    }
                    // Records whose system block is missing or invalid are skipped, and so are
                    // records with no valid ODU block (see boolODU).
                    if (boolSystem) {
                        long lngSeconds = 0L;
                        // Bytes 10 to 13 form a little-endian count of seconds added to the
                        // group's base time; for example 0x10, 0x0E, 0, 0 give 16 + 14*256 = 3600
                        // seconds, one hour after the base.
                        lngSeconds = ((byteData[10] + (byteData[11] * 0x100)) + (byteData[12] * 0x10000)) + (byteData[13] * 0x1000000);
                        DateTime dtTime = arrTime[byteData[8]].AddSeconds((double)lngSeconds);
                        if (intConfigSystemModel == 1) {
                            // The MS block sits at offset 234 (0xea) with its command byte at 240,
                            // and it is searched for only when the configured model is 1.
                            if (byteData[0xf0].ToString("x2").ToUpper() == "D2") {
                                byte[] byteMS = new byte[0x2c];
                                Array.Copy(byteData, 0xea, byteMS, 0, 0x2c);
                                if (funCheckData(byteMS, "D2")) {
                                    byteMS[0] = byteData[8];
                                    listMS.Add(byteMS);
                                }
                            }
                        }
                        // ODU slots start at 58 + i*44 (58, 102, 146 and 190) with command bytes
                        // at 64 + i*44; the four slots sit back to back between the system block
                        // and the MS block.
                        for (int i = 0; i < 4; i++) {
                            if (byteData[0x40 + (i * 0x2c)].ToString("x2").ToUpper() == "C1") {
                                byte[] byteODU = new byte[0x2c];
                                Array.Copy(byteData, 0x3a + (i * 0x2c), byteODU, 0, 0x2c);
                                if (funCheckData(byteODU, "C1")) {
                                    boolODU = true;
                                    // Same header overwrite as for the system block, so each ODU
                                    // block carries the record's group number in byte 0.
                                    byteODU[0] = byteData[8];
                                    listODU.Add(byteODU);
                                }
                            }
                        }
                        // The analysed entities are appended to the static lists inside
                        // funFaultAnalytic rather than returned.
                        if (boolSystem && boolODU) {
                            funFaultAnalytic(listSystem, listMS, listODU, dtTime);
                        }
                    }
                }
                // The tables are filled from the lists that match clsMonitor.m_intSystemModel:
                // model 1 fills the system, ODU and MS tables, models 2 and 3 fill only system and
                // ODU, and any other value adds no rows.
                if (clsMonitor.m_intSystemModel == 1) {
                    foreach (FaultSystemRHSEntity systemEntity in lstRHSSystem) {
                        DataRow row = clsFaultRecordData.tableFaultSystemData.NewRow();
                        // The Nth public property value, turned into a string, goes into column N,
                        // so each entity type's properties must match its table's columns in count
                        // and order; a property past the last column throws.
                        PropertyInfo[] properties = systemEntity.GetType().GetProperties();
                        int index = 0;
                        foreach (PropertyInfo info in properties) {
                            row[index] = Convert.ToString(info.GetValue(systemEntity, null));
                            index++;
                        }
                        clsFaultRecordData.tableFaultSystemData.Rows.Add(row);
                    }
                    foreach (FaultRHSOutDoorEntity outDoorEntity in lstRHSOutDoor) {
                        DataRow row = clsFaultRecordData.tableFaultODUData.NewRow();
                        PropertyInfo[] properties = outDoorEntity.GetType().GetProperties();
                        int index = 0;
                        foreach (PropertyInfo info in properties) {
                            row[index] = Convert.ToString(info.GetValue(outDoorEntity, null));
                            index++;
                        }
                        clsFaultRecordData.tableFaultODUData.Rows.Add(row);
                    }
                    foreach (FaultMSEntity msEntity in lstMs) {
                        DataRow row = clsFaultRecordData.tableFaultMSData.NewRow();
                        PropertyInfo[] properties = msEntity.GetType().GetProperties();
                        int index = 0;
                        foreach (PropertyInfo info in properties) {
                            row[index] = Convert.ToString(info.GetValue(msEntity, null));
                            index++;
                        }
                        clsFaultRecordData.tableFaultMSData.Rows.Add(row);
                    }
                    string strColumn1 = "";
                    string strColumn2 = "";
                    string strColumn3 = "";
                    DataTable tableFaultSystemData = clsFaultRecordData.tableFaultSystemData;
                    strColumn1 = tableFaultSystemData.Columns[0].ColumnName;
                    strColumn2 = tableFaultSystemData.Columns[1].ColumnName;
                    strColumn3 = tableFaultSystemData.Columns[2].ColumnName;
                    // Sorts on the first three columns through DefaultView and replaces the shared
                    // table with the sorted copy from ToTable, so anyone still holding the old
                    // table instance does not see the sorted order. Brackets let column names with
                    // spaces or symbols parse in the sort expression.
                    tableFaultSystemData.DefaultView.Sort = string.Concat(new object[] { "[", strColumn1, "], [", strColumn2, "], [", strColumn3, "]" });
                    clsFaultRecordData.tableFaultSystemData = tableFaultSystemData.DefaultView.ToTable();
                    DataTable tableFaultODUData = clsFaultRecordData.tableFaultODUData;
                    strColumn1 = tableFaultODUData.Columns[0].ColumnName;
                    strColumn2 = tableFaultODUData.Columns[1].ColumnName;
                    strColumn3 = tableFaultODUData.Columns[2].ColumnName;
                    tableFaultODUData.DefaultView.Sort = string.Concat(new object[] { "[", strColumn1, "], [", strColumn2, "], [", strColumn3, "]" });
                    clsFaultRecordData.tableFaultODUData = tableFaultODUData.DefaultView.ToTable();
                    DataTable tableFaultMSData = clsFaultRecordData.tableFaultMSData;
                    strColumn1 = tableFaultMSData.Columns[0].ColumnName;
                    strColumn2 = tableFaultMSData.Columns[1].ColumnName;
                    strColumn3 = tableFaultMSData.Columns[2].ColumnName;
                    tableFaultMSData.DefaultView.Sort = string.Concat(new object[] { "[", strColumn1, "], [", strColumn2, "], [", strColumn3, "]" });
                    clsFaultRecordData.tableFaultMSData = tableFaultMSData.DefaultView.ToTable();
                } else if (clsMonitor.m_intSystemModel == 2) {
                    // Same reflection copy and three-column sort as for model 1, using the RB and
                    // HP entity lists and no MS table.
                    foreach (FaultSystemRBEntity systemEntity in lstRBSystem) {
                        DataRow row = clsFaultRecordData.tableFaultSystemData.NewRow();
                        PropertyInfo[] properties = systemEntity.GetType().GetProperties();
                        int index = 0;
                        foreach (PropertyInfo info in properties) {
                            row[index] = Convert.ToString(info.GetValue(systemEntity, null));
                            index++;
                        }
                        clsFaultRecordData.tableFaultSystemData.Rows.Add(row);
                    }
                    foreach (FaultHPOutDoorEntity outDoorEntity in lstRBOutDoor) {
                        DataRow row = clsFaultRecordData.tableFaultODUData.NewRow();
                        PropertyInfo[] properties = outDoorEntity.GetType().GetProperties();
                        int index = 0;
                        foreach (PropertyInfo info in properties) {
                            row[index] = Convert.ToString(info.GetValue(outDoorEntity, null));
                            index++;
                        }
                        clsFaultRecordData.tableFaultODUData.Rows.Add(row);
                    }
                    string strColumn1 = "";
                    string strColumn2 = "";
                    string strColumn3 = "";
                    DataTable tableSystem = clsFaultRecordData.tableFaultSystemData;
                    strColumn1 = tableSystem.Columns[0].ColumnName;
                    strColumn2 = tableSystem.Columns[1].ColumnName;
                    strColumn3 = tableSystem.Columns[2].ColumnName;
                    tableSystem.DefaultView.Sort = string.Concat(new object[] { "[", strColumn1, "], [", strColumn2, "], [", strColumn3, "]" });
                    clsFaultRecordData.tableFaultSystemData = tableSystem.DefaultView.ToTable();
                    DataTable tableODU = clsFaultRecordData.tableFaultODUData;
                    strColumn1 = tableODU.Columns[0].ColumnName;
                    strColumn2 = tableODU.Columns[1].ColumnName;
                    strColumn3 = tableODU.Columns[2].ColumnName;
                    tableODU.DefaultView.Sort = string.Concat(new object[] { "[", strColumn1, "], [", strColumn2, "], [", strColumn3, "]" });
                    clsFaultRecordData.tableFaultODUData = tableODU.DefaultView.ToTable();
                } else if (clsMonitor.m_intSystemModel == 3) {
                    // Same pattern again for the XDL system and ODU entities.
                    foreach (FaultSystemXDLEntity systemEntity in lstXDLSystem) {
                        DataRow row = clsFaultRecordData.tableFaultSystemData.NewRow();
                        PropertyInfo[] properties = systemEntity.GetType().GetProperties();
                        int index = 0;
                        foreach (PropertyInfo info in properties) {
                            row[index] = Convert.ToString(info.GetValue(systemEntity, null));
                            index++;
                        }
                        clsFaultRecordData.tableFaultSystemData.Rows.Add(row);
                    }
                    foreach (FaultXDLOutDoorEntity outDoorEntity in lstXDLOutDoor) {
                        DataRow row = clsFaultRecordData.tableFaultODUData.NewRow();
                        PropertyInfo[] properties = outDoorEntity.GetType().GetProperties();
                        int index = 0;
                        foreach (PropertyInfo info in properties) {
                            row[index] = Convert.ToString(info.GetValue(outDoorEntity, null));
                            index++;
                        }
                        clsFaultRecordData.tableFaultODUData.Rows.Add(row);
                    }
                    string strColumn1 = "";
                    string strColumn2 = "";
                    string strColumn3 = "";
                    DataTable tableSystem = clsFaultRecordData.tableFaultSystemData;
                    strColumn1 = tableSystem.Columns[0].ColumnName;
                    strColumn2 = tableSystem.Columns[1].ColumnName;
                    strColumn3 = tableSystem.Columns[2].ColumnName;
                    tableSystem.DefaultView.Sort = string.Concat(new object[] { "[", strColumn1, "], [", strColumn2, "], [", strColumn3, "]" });
                    clsFaultRecordData.tableFaultSystemData = tableSystem.DefaultView.ToTable();
                    DataTable tableODU = clsFaultRecordData.tableFaultODUData;
                    strColumn1 = tableODU.Columns[0].ColumnName;
                    strColumn2 = tableODU.Columns[1].ColumnName;
                    strColumn3 = tableODU.Columns[2].ColumnName;
                    tableODU.DefaultView.Sort = string.Concat(new object[] { "[", strColumn1, "], [", strColumn2, "], [", strColumn3, "]" });
                    clsFaultRecordData.tableFaultODUData = tableODU.DefaultView.ToTable();
                }
            } catch (Exception exception) {
                Logs.LogInfo("故障记录读取解析出错！", exception);
            }
        }

        /// <summary>
        /// Decodes one record's blocks in three passes and appends the results to the static lists.
        /// The system pass must run first because the ODU pass reads its mode, QtyIDUON and flag
        /// bits, and the ODU pass must run before the MS pass, whose derived values use the Tc, Te,
        /// T6, T7, T71 to T73 and INV speeds it collects. A failure in the system pass returns
        /// false with nothing appended; failures in the ODU or MS pass are logged, and whatever was
        /// decoded is still appended.
        /// </summary>
        private static bool funFaultAnalytic(List<byte[]> listSystemData, List<byte[]> listMSData, List<byte[]> listODUData, DateTime dtTime) {
            bool boolResult;
            try {
                // Holds per-slot status from the system block under keys 0 to 3; one system block
                // per call is expected, since a second block would repeat the keys and Add would
                // throw.
                Dictionary<int, structToODU> dictionary = new Dictionary<int, structToODU>();
                FaultSystemRHSEntity rhsSystem = new FaultSystemRHSEntity();
                FaultSystemRBEntity rbSystem = new FaultSystemRBEntity();
                FaultSystemXDLEntity xdlSystem = new FaultSystemXDLEntity();
                FaultMSEntity msEntity = new FaultMSEntity();
                List<FaultRHSOutDoorEntity> listRHSOutDoor = new List<FaultRHSOutDoorEntity>();
                List<FaultHPOutDoorEntity> listRBOutDoor = new List<FaultHPOutDoorEntity>();
                List<FaultXDLOutDoorEntity> listXDLOutDoor = new List<FaultXDLOutDoorEntity>();
                // Summary values carried from the ODU pass into the system and MS entities; Tc and
                // Te stay "--" when no ODU has one of the addresses 0x60 to 0x7C in steps of 4.
                string strTc = "--";
                string strTe = "--";
                string strT71 = "";
                string strT72 = "";
                string strT73 = "";
                string strT7 = "";
                string strT6 = "";
                string strINV1RPS = "";
                string strINV2RPS = "";
                string strINV3RPS = "";
                string strODUFanStatic = "";
                string strMode = "";
                string strFF = "";
                string strPI = "";
                string strSilentState = "";
                // Sum of the per-ODU tonnage, written to the system entity's TotalTon for models 1
                // and 2.
                int intTotalTon = 0;
                string strQtyIDUON = "";
                int intMode = 0;
                string strModeChangeSignal = "";
                try {
                    foreach (byte[] byteSystem in listSystemData) {
                        for (int intODU = 0; intODU < 4; intODU++) {
                            // Bit i of byte 14 is slot i's on/off bit, bit 4+i its fan status,
                            // byte 0x24+i its fault value and bit i of byte 0x18 its presence; for
                            // example byte 14 = 0x21 marks slot 0 on and sets slot 1's fan bit.
                            structToODU struODU = new structToODU {
                                intODUNo = intODU,
                                intODUOnOff = funGetByteBit(byteSystem[14], intODU),
                                intODUFanStatus = funGetByteBit(byteSystem[14], 4 + intODU),
                                strODUFault = funGetFaultCode(byteSystem[0x24 + intODU]),
                                intODUHave = funGetByteBit(byteSystem[0x18], intODU)
                            };
                            dictionary.Add(intODU, struODU);
                        }
                        // Only one model branch runs per block, chosen by
                        // clsMonitor.m_intSystemModel; with any other value no system entity is
                        // built, and the ODU and MS passes below build nothing either.
                        if (clsMonitor.m_intSystemModel == 1) {
                            rhsSystem = new FaultSystemRHSEntity {
                                GroupNo = byteSystem[0],
                                DateTime = dtTime,
                                Address = byteSystem[2],
                                Defrosting = funGetByteBit(byteSystem[11], 4).ToString(),
                                IDUQty = byteSystem[0x17].ToString(),
                                MinDSH = byteSystem[15].ToString()
                            };
                            // The low nibble of byte 11 is the run mode, looked up in
                            // G_RunModeLoad by its decimal text; byte 0x35 gives 5 and key "5".
                            // The upper bits of the same byte hold defrost (bit 4), oil return
                            // (bit 5) and preheat (bits 6 and 7).
                            intMode = byteSystem[11] & 15;
                            rhsSystem.Mode = PubParameterUnit.G_RunModeLoad[intMode.ToString()].ToString();
                            strMode = rhsSystem.Mode;
                            rhsSystem.ODUfanstatic = "";
                            // Counts presence bits 0 to 3 of byte 0x18; for example 0x0B (binary
                            // 1011) gives 3.
                            int intODUQty = 0;
                            for (int intODU = 0; intODU < 4; intODU++) {
                                if (funGetByteBit(byteSystem[0x18], intODU) == 1) {
                                    intODUQty++;
                                }
                            }
                            rhsSystem.ODUQty = intODUQty.ToString();
                            rhsSystem.OilReturn = funGetByteBit(byteSystem[11], 5).ToString();
                            rhsSystem.Overconnected = funGetByteBit(byteSystem[12], 7).ToString();
                            rhsSystem.Portcheck = funGetByteBit(byteSystem[0x1d], 5).ToString();
                            int intPreheat1 = funGetByteBit(byteSystem[11], 6);
                            int intPreheat2 = funGetByteBit(byteSystem[11], 7);
                            // Preheat shows "1" when either bit 6 or bit 7 of byte 11 is set.
                            rhsSystem.Preheat = ((intPreheat1 == 1) || (intPreheat2 == 1)) ? "1" : "0";
                            rhsSystem.QtyIDUON = byteSystem[0x23].ToString();
                            strQtyIDUON = rhsSystem.QtyIDUON;
                            rhsSystem.Shortrefrigerantsignal = funGetByteBit(byteSystem[12], 6).ToString();
                            rhsSystem.SilentState = "";
                            // funGetTempM2A50 subtracts 50 from the raw byte and halves it, then
                            // funGetTempByType rounds or converts the result for the display unit;
                            // byte 0x15 = 90 gives 20 before conversion.
                            rhsSystem.T4 = funGetTempByType(funGetTempM2A50((float)byteSystem[0x15])).ToString();
                            // Tc, Te, SilentState, TotalTon and ODUfanstatic stay blank here and
                            // are filled after the ODU pass.
                            rhsSystem.Tc = "";
                            rhsSystem.Tcs = funGetTempByType(funGetTempM2A50((float)byteSystem[0x1f])).ToString();
                            rhsSystem.Te = "";
                            rhsSystem.Tes = funGetTempByType(funGetTempM2A50((float)byteSystem[30])).ToString();
                            rhsSystem.TotalTon = "";
                            // SingleOrDefault yields null when no listOutType entry has code "1"
                            // and throws when several do, and reading Name on null throws, so
                            // either case ends the system pass.
                            rhsSystem.Type = PubParameterUnit.listOutType.SingleOrDefault<Languages>(p => p.Code == "1").Name;
                            // Bits 2, 0 and 1 of byte 0x1d are kept only for the RHS ODU entities
                            // built in the next pass.
                            strFF = funGetByteBit(byteSystem[0x1d], 2).ToString();
                            strPI = funGetByteBit(byteSystem[0x1d], 0).ToString();
                            strModeChangeSignal = funGetByteBit(byteSystem[0x1d], 1).ToString();
                            continue;
                        }
                        if (clsMonitor.m_intSystemModel == 2) {
                            rbSystem = new FaultSystemRBEntity {
                                GroupNo = byteSystem[0].ToString(),
                                DateTime = dtTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                Address = byteSystem[2].ToString(),
                                Defrosting = funGetByteBit(byteSystem[11], 4).ToString(),
                                IDUQty = byteSystem[0x17].ToString(),
                                MinDSH = byteSystem[15].ToString()
                            };
                            intMode = byteSystem[11] & 15;
                            rbSystem.Mode = PubParameterUnit.G_RunModeLoad[intMode.ToString()].ToString();
                            strMode = rbSystem.Mode;
                            strMode = PubParameterUnit.G_RunModeLoad[intMode.ToString()].ToString();
                            rbSystem.ODUfanstatic = "";
                            int intODUQty = 0;
                            for (int intODU = 0; intODU < 4; intODU++) {
                                if (funGetByteBit(byteSystem[0x18], intODU) == 1) {
                                    intODUQty++;
                                }
                            }
                            rbSystem.ODUQty = intODUQty.ToString();
                            rbSystem.OilReturn = funGetByteBit(byteSystem[11], 5).ToString();
                            rbSystem.Overconnected = funGetByteBit(byteSystem[12], 7).ToString();
                            rbSystem.Portcheck = funGetByteBit(byteSystem[0x1d], 5).ToString();
                            int intPreheat1 = funGetByteBit(byteSystem[11], 6);
                            int intPreheat2 = funGetByteBit(byteSystem[11], 7);
                            rbSystem.Preheat = ((intPreheat1 == 1) || (intPreheat2 == 1)) ? "1" : "0";
                            rbSystem.QtyIDUON = byteSystem[0x23].ToString();
                            strQtyIDUON = rbSystem.QtyIDUON;
                            rbSystem.Shortrefrigerantsignal = funGetByteBit(byteSystem[12], 6).ToString();
                            rbSystem.SilentState = "";
                            // High pressure is byte 0x11 in tenths and low pressure is byte 20 in
                            // hundredths, so 25 gives 2.5 and 85 gives 0.85.
                            rbSystem.SystemHP = Math.Round(byteSystem[0x11] / 10.0, 2).ToString();
                            rbSystem.SystemLP = Math.Round(byteSystem[20] / 100.0, 2).ToString();
                            // funGetTempM2A50Fa converts only in Centigrade mode; in any other
                            // mode the raw byte is shown as it is.
                            rbSystem.T2AAverage = funGetTempM2A50Fa((float)byteSystem[9]).ToString();
                            rbSystem.T2BAverage = funGetTempM2A50Fa((float)byteSystem[8]).ToString();
                            rbSystem.T4 = funGetTempByType(funGetTempM2A50((float)byteSystem[0x15])).ToString();
                            rbSystem.Tc = "";
                            rbSystem.Te = "";
                            rbSystem.TotalTon = "";
                            int intReceiveSystemModel = byteSystem[0x22];
                            // With the configured model set to AUTO, model byte 0x22 goes through
                            // funMatchSystemModel; otherwise the configured model is cast to int.
                            int intSystemModel = (PubParameterUnit.G_SystemConfig.CModel == E_SystemModel.AUTO) ? funMatchSystemModel(intReceiveSystemModel) : ((int)PubParameterUnit.G_SystemConfig.CModel);
                            rbSystem.Type = PubParameterUnit.listOutType.SingleOrDefault<Languages>(p => p.Code == "2").Name;
                            rbSystem.Modeoperationpriority = byteSystem[0x1c].ToString();
                            continue;
                        }
                        if (clsMonitor.m_intSystemModel != 3) {
                            continue;
                        }
                        // The XDL entity has fewer fields than the other models, and its TotalTon
                        // comes straight from byte 0x16 rather than from summing ODU tonnage.
                        xdlSystem = new FaultSystemXDLEntity {
                            GroupNo = byteSystem[0].ToString(),
                            DateTime = dtTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            Address = byteSystem[2].ToString(),
                            Defrosting = funGetByteBit(byteSystem[11], 4).ToString(),
                            IDUQty = byteSystem[0x17].ToString(),
                            MinDSH = byteSystem[15].ToString()
                        };
                        intMode = byteSystem[11] & 15;
                        xdlSystem.Mode = PubParameterUnit.G_RunModeLoad[intMode.ToString()].ToString();
                        strMode = xdlSystem.Mode;
                        int intXDLODUQty = 0;
                        for (int intODU = 0; intODU < 4; intODU++) {
                            if (funGetByteBit(byteSystem[0x18], intODU) == 1) {
                                intXDLODUQty++;
                            }
                        }
                        xdlSystem.ODUQty = intXDLODUQty.ToString();
                        xdlSystem.OilReturn = funGetByteBit(byteSystem[11], 5).ToString();
                        xdlSystem.Portcheck = funGetByteBit(byteSystem[0x1d], 5).ToString();
                        xdlSystem.QtyIDUON = byteSystem[0x23].ToString();
                        xdlSystem.T4 = funGetTempByType(funGetTempM2A50((float)byteSystem[0x15])).ToString();
                        xdlSystem.Tc = "";
                        xdlSystem.TotalTon = byteSystem[0x16].ToString();
                        xdlSystem.SystemHP = Math.Round(byteSystem[0x11] / 10.0, 2).ToString();
                        xdlSystem.Type = PubParameterUnit.listOutType.SingleOrDefault<Languages>(p => p.Code == "3").Name;
                    }
                } catch (Exception exception) {
                    // A failure in the system pass returns false at once, so none of this record's
                    // entities are appended.
                    Logs.LogInfo("故障记录读取解析冷媒系统出错！", exception);
                    boolResult = false;
                    return boolResult;
                }
                try {
                    int intODUIndex = 0;
                    // In model 1, intODUIndex pairs ODU blocks with dictionary slots in the order
                    // the blocks arrive, not by slot position; models 2 and 3 take ErrorCode and
                    // Onoff from slot 0 for every ODU.
                    foreach (byte[] byteODU in listODUData) {
                        if (clsMonitor.m_intSystemModel == 1) {
                            FaultRHSOutDoorEntity rhsOutDoor = new FaultRHSOutDoorEntity {
                                GroupNo = byteODU[0].ToString(),
                                DateTime = dtTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                Address = byteODU[2].ToString(),
                                CRANK1 = (funGetByteBit(byteODU[0x23], 6) == 1) ? "ON" : "OFF",
                                CRANK2 = (funGetByteBit(byteODU[0x23], 7) == 1) ? "ON" : "OFF",
                                Current1 = byteODU[9].ToString(),
                                Current2 = byteODU[10].ToString(),
                                Current3 = byteODU[11].ToString(),
                                Fan1 = byteODU[0x20].ToString(),
                                Fan2 = byteODU[0x21].ToString(),
                                FF = strFF
                            };
                            // Byte 40 gives HEXStep, which is shown one higher except when it is
                            // 12: 5 becomes 6, while 12 stays 12. The adjusted value also keys the
                            // SV lookups.
                            int intHEXStep = byteODU[40];
                            if (intHEXStep != 12) {
                                intHEXStep++;
                            }
                            rhsOutDoor.HEXStep = intHEXStep.ToString();
                            // HP is byte 0x16 in tenths and LP is byte 0x17 in hundredths, both
                            // passed through funGetPsByUnitType, which rounds them and first
                            // multiplies by 145 when CUnit is not "0".
                            rhsOutDoor.HP = funGetPsByUnitType((float)Math.Round(byteODU[0x16] / 10.0, 2)).ToString();
                            rhsOutDoor.INQty = strQtyIDUON;
                            rhsOutDoor.INV1RPS = byteODU[0x1c].ToString();
                            rhsOutDoor.INV2RPS = byteODU[0x1d].ToString();
                            rhsOutDoor.ODUDemand = byteODU[0x19].ToString();
                            int intODUDemand = Convert.ToInt32(rhsOutDoor.ODUDemand);
                            // INV3RPS depends on ODUDemand. Up to 33 gives "0"; 34 to 42 uses
                            // lookup selector 1 only when INV1RPS is below 35; 43 to 148 uses
                            // selector 2; anything else, including 34 to 42 with INV1RPS of 35 or
                            // more, gives "0". Demand 40 with INV1RPS 30 uses selector 1, and
                            // demand 40 with INV1RPS 50 gives "0".
                            if (intODUDemand <= 33) {
                                rhsOutDoor.INV3RPS = "0";
                            } else if (((intODUDemand >= 0x22) && (intODUDemand <= 0x2a)) && (Convert.ToInt32(rhsOutDoor.INV1RPS) < 0x23)) {
                                rhsOutDoor.INV3RPS = clsCF3Find.funGetINV3Property(intODUDemand, 1).ToString();
                            } else if ((intODUDemand >= 0x2b) && (intODUDemand <= 0x94)) {
                                rhsOutDoor.INV3RPS = clsCF3Find.funGetINV3Property(intODUDemand, 2).ToString();
                            } else {
                                rhsOutDoor.INV3RPS = "0";
                            }
                            rhsOutDoor.LP = funGetPsByUnitType((float)Math.Round(byteODU[0x17] / 100.0, 2)).ToString();
                            rhsOutDoor.Mode = strMode;
                            rhsOutDoor.Modechangesignal = strModeChangeSignal;
                            rhsOutDoor.NightSilent = funGetByteBit(byteODU[0x1a], 7).ToString();
                            rhsOutDoor.PI = strPI;
                            rhsOutDoor.ST1 = (funGetByteBit(byteODU[0x23], 0) == 1) ? "ON" : "OFF";
                            rhsOutDoor.strType = PubParameterUnit.listOutType.SingleOrDefault<Languages>(p => p.Code == "1").Name;
                            // ETS is 1 when the system pass reported defrosting or oil return; it
                            // goes into every SV lookup and decides which lookup result counts as
                            // having no SV data.
                            int intETS = ((rhsSystem.Defrosting == "1") || (rhsSystem.OilReturn == "1")) ? 1 : 0;
                            // Tonnage comes from byte 0x18 before the SV lookups because every
                            // lookup is keyed by it.
                            rhsOutDoor.TotalTon = clsHPToTon.funGetTonProperty(byteODU[0x18], E_SystemModel.RHS.ToString()).ToString();
                            string strSVModel = "";
                            // SV lookups run only for modes 2 and above; modes 2, 4 and 5 query
                            // "model_c", other modes query "model_e", and all queries use tonnage,
                            // HEXStep and ETS.
                            if (intMode >= 2) {
                                if ((intMode == 2) || (intMode == 4) || (intMode == 5)) {
                                    strSVModel = clsSVFind.funGetSVProperty("model_c", Convert.ToInt32(rhsOutDoor.TotalTon), intHEXStep, intETS);
                                } else {
                                    strSVModel = clsSVFind.funGetSVProperty("model_e", Convert.ToInt32(rhsOutDoor.TotalTon), intHEXStep, intETS);
                                }
                                rhsOutDoor.SV3a = clsSVFind.funGetSVProperty("SV3a", Convert.ToInt32(rhsOutDoor.TotalTon), intHEXStep, intETS);
                                rhsOutDoor.SV3b = clsSVFind.funGetSVProperty("SV3b", Convert.ToInt32(rhsOutDoor.TotalTon), intHEXStep, intETS);
                                rhsOutDoor.SV3c = clsSVFind.funGetSVProperty("SV3c", Convert.ToInt32(rhsOutDoor.TotalTon), intHEXStep, intETS);
                                rhsOutDoor.SV3d = clsSVFind.funGetSVProperty("SV3d", Convert.ToInt32(rhsOutDoor.TotalTon), intHEXStep, intETS);
                                rhsOutDoor.SV3e = clsSVFind.funGetSVProperty("SV3e", Convert.ToInt32(rhsOutDoor.TotalTon), intHEXStep, intETS);
                            }
                            // The SV3 fields become "--" when no model was found with ETS 0, or
                            // when the model is "NOSV" with ETS 1; with ETS 1 and an empty model
                            // they are left as set. In mode 1 the lookups are skipped, so with ETS
                            // 0 the fields show "--".
                            if ((((strSVModel == "") || (null == strSVModel)) && (intETS == 0)) || ((intETS == 1) && (strSVModel == "NOSV"))) {
                                rhsOutDoor.SV3a = "--";
                                rhsOutDoor.SV3b = "--";
                                rhsOutDoor.SV3c = "--";
                                rhsOutDoor.SV3d = "--";
                                rhsOutDoor.SV3e = "--";
                            }
                            // Mode 0 is checked last, so "OFF" overrides both the lookup results
                            // and the "--" values.
                            if (intMode == 0) {
                                rhsOutDoor.SV3a = "OFF";
                                rhsOutDoor.SV3b = "OFF";
                                rhsOutDoor.SV3c = "OFF";
                                rhsOutDoor.SV3d = "OFF";
                                rhsOutDoor.SV3e = "OFF";
                            }
                            rhsOutDoor.SV4 = (funGetByteBit(byteODU[0x22], 3) == 1) ? "ON" : "OFF";
                            rhsOutDoor.SV5 = (funGetByteBit(byteODU[0x22], 4) == 1) ? "ON" : "OFF";
                            rhsOutDoor.SV6 = (funGetByteBit(byteODU[0x22], 5) == 1) ? "ON" : "OFF";
                            rhsOutDoor.SV7 = (funGetByteBit(byteODU[0x22], 6) == 1) ? "ON" : "OFF";
                            rhsOutDoor.SV8 = (funGetByteBit(byteODU[0x22], 7) == 1) ? "ON" : "OFF";
                            // Each temperature is first rounded or converted by funGetTempByType
                            // and then passed to PubMethodUnit.TemperatureConversion with the same
                            // G_TemperatureType; T3A and T3C are both read from byte 8.
                            rhsOutDoor.T3A = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[8]))).ToString();
                            rhsOutDoor.T3C = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[8]))).ToString();
                            rhsOutDoor.T4 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[7]))).ToString();
                            rhsOutDoor.T5 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[0x24]))).ToString();
                            rhsOutDoor.T6 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[0x25]))).ToString();
                            rhsOutDoor.T7 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[0x26]))).ToString();
                            // These bytes use a plain offset of 25 with no halving, unlike those
                            // above; byte 45 gives 20 before conversion.
                            rhsOutDoor.T71 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[14] - 0x19)).ToString();
                            rhsOutDoor.T72 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[15] - 0x19)).ToString();
                            rhsOutDoor.T73 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[0x10] - 0x19)).ToString();
                            rhsOutDoor.Tc = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[20] - 0x19)).ToString();
                            rhsOutDoor.Te = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[0x15] - 0x19)).ToString();
                            rhsOutDoor.Tf = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[0x13] - 0x19)).ToString();
                            int intTon = clsHPToTon.funGetTonProperty(byteODU[0x18], E_SystemModel.RHS.ToString());
                            rhsOutDoor.TotalTon = intTon.ToString();
                            // The ErrorCode is the slot's fault text with a "0" in front, so a
                            // slot value of 1 gives "0E0"; the index moves on only when a slot was
                            // taken.
                            if (dictionary.Count >= (intODUIndex + 1)) {
                                structToODU struODU = dictionary[intODUIndex];
                                rhsOutDoor.Onoff = struODU.intODUOnOff.ToString();
                                rhsOutDoor.ErrorCode = "0" + struODU.strODUFault;
                                intODUIndex++;
                            }
                            listRHSOutDoor.Add(rhsOutDoor);
                            // The ODU whose address is 0x60 to 0x7C in steps of 4 supplies the
                            // system-wide Tc, Te, temperatures, INV speeds and silent state; when
                            // several match, the last one in the record wins. The low two bits of
                            // byte 0x1a give both SilentState and ODUfanstatic.
                            switch (byteODU[2]) {
                                case 0x60:
                                case 0x64:
                                case 0x68:
                                case 0x6c:
                                case 0x70:
                                case 0x74:
                                case 0x78:
                                case 0x7c:
                                    strSilentState = (byteODU[0x1a] & 3).ToString();
                                    strTc = rhsOutDoor.Tc.ToString();
                                    strTe = rhsOutDoor.Te.ToString();
                                    strT6 = rhsOutDoor.T6.ToString();
                                    strT71 = rhsOutDoor.T71.ToString();
                                    strT72 = rhsOutDoor.T72.ToString();
                                    strT73 = rhsOutDoor.T73.ToString();
                                    strT7 = rhsOutDoor.T7.ToString();
                                    strINV1RPS = rhsOutDoor.INV1RPS;
                                    strINV2RPS = rhsOutDoor.INV2RPS;
                                    strINV3RPS = rhsOutDoor.INV3RPS;
                                    strODUFanStatic = (byteODU[0x1a] & 3).ToString();
                                    break;
                            }
                            intTotalTon += Convert.ToInt32(rhsOutDoor.TotalTon);
                            continue;
                        }
                        if (clsMonitor.m_intSystemModel == 2) {
                            // Model 2 entity. ErrorCode and Onoff come from slot 0 for each ODU in
                            // the record, and EXVAB and EXC are bytes 0x1e and 0x1f times 4, so
                            // 100 gives 400.
                            FaultHPOutDoorEntity rbOutDoor = new FaultHPOutDoorEntity {
                                GroupNo = byteODU[0].ToString(),
                                DateTime = dtTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                Address = byteODU[2].ToString(),
                                CRANK1 = (funGetByteBit(byteODU[0x23], 6) == 1) ? "ON" : "OFF",
                                CRANK2 = (funGetByteBit(byteODU[0x23], 7) == 1) ? "ON" : "OFF",
                                Current1 = byteODU[9].ToString(),
                                Current2 = byteODU[10].ToString(),
                                ErrorCode = "0" + dictionary[0].strODUFault,
                                Fan1 = byteODU[0x20].ToString(),
                                Fan2 = byteODU[0x21].ToString(),
                                HP = funGetPsByUnitType((float)Math.Round(byteODU[0x16] / 10.0, 2)).ToString(),
                                INQty = strQtyIDUON,
                                INV1RPS = byteODU[0x1c].ToString(),
                                INV2RPS = byteODU[0x1d].ToString(),
                                LP = funGetPsByUnitType((float)Math.Round(byteODU[0x17] / 100.0, 2)).ToString(),
                                Mode = strMode,
                                NightSilent = funGetByteBit(byteODU[0x1a], 7).ToString(),
                                ODUDemand = byteODU[0x19].ToString(),
                                Onoff = dictionary[0].intODUOnOff.ToString(),
                                EXVAB = ((byteODU[0x1e] * 4)).ToString(),
                                EXC = ((byteODU[0x1f] * 4)).ToString(),
                                SV4 = (funGetByteBit(byteODU[0x22], 3) == 1) ? "ON" : "OFF",
                                SV7 = (funGetByteBit(byteODU[0x22], 0) == 1) ? "ON" : "OFF",
                                ST1 = (funGetByteBit(byteODU[0x23], 0) == 1) ? "ON" : "OFF",
                                strType = PubParameterUnit.listOutType.SingleOrDefault<Languages>(p => p.Code == "2").Name,
                                T3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[8]))).ToString(),
                                T4 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[7]))).ToString(),
                                T5 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[0x24]))).ToString(),
                                T7 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[0x26]))).ToString(),
                                T71 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[14] - 0x19)).ToString(),
                                T72 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[15] - 0x19)).ToString(),
                                Tc = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[20] - 0x19)).ToString(),
                                Te = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[0x15] - 0x19)).ToString(),
                                Tf = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[0x13] - 0x19)).ToString()
                            };
                            // Same address set as the model 1 switch, compared as decimal text: 96
                            // is 0x60 and 124 is 0x7C.
                            if ((((((rbOutDoor.Address == "96") || (rbOutDoor.Address == "100")) || (rbOutDoor.Address == "104")) || (rbOutDoor.Address == "108")) || (rbOutDoor.Address == "112")) || (((rbOutDoor.Address == "116") || (rbOutDoor.Address == "120")) || (rbOutDoor.Address == "124"))) {
                                strSilentState = (byteODU[0x1a] & 3).ToString();
                                strTc = rbOutDoor.Tc.ToString();
                                strTe = rbOutDoor.Te.ToString();
                                strT71 = rbOutDoor.T71.ToString();
                                strT72 = rbOutDoor.T72.ToString();
                                strT7 = rbOutDoor.T7.ToString();
                                strINV1RPS = rbOutDoor.INV1RPS;
                                strINV2RPS = rbOutDoor.INV2RPS;
                                strODUFanStatic = (byteODU[0x1a] & 3).ToString();
                            }
                            // The model 2 tonnage lookup uses the E_SystemModel.RB key, and the
                            // system total is summed from this int rather than from the entity's
                            // text field.
                            int intTon = clsHPToTon.funGetTonProperty(byteODU[0x18], E_SystemModel.RB.ToString());
                            intTotalTon += Convert.ToInt32(intTon);
                            rbOutDoor.TotalTon = intTon.ToString();
                            listRBOutDoor.Add(rbOutDoor);
                            continue;
                        }
                        if (clsMonitor.m_intSystemModel == 3) {
                            // Model 3 entity; like model 2 it takes ErrorCode and Onoff from slot
                            // 0.
                            FaultXDLOutDoorEntity xdlOutDoor = new FaultXDLOutDoorEntity {
                                GroupNo = byteODU[0].ToString(),
                                DateTime = dtTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                Address = byteODU[2].ToString(),
                                CRANK1 = (funGetByteBit(byteODU[0x23], 6) == 1) ? "ON" : "OFF",
                                Current1 = byteODU[9].ToString(),
                                ErrorCode = "0" + dictionary[0].strODUFault,
                                Fan1 = byteODU[0x20].ToString(),
                                Fan2 = byteODU[0x21].ToString(),
                                HP = funGetPsByUnitType((float)Math.Round(byteODU[0x16] / 10.0, 2)).ToString(),
                            };
                            // Bit 7 of byte 0x1b marks INQty as present and the low seven bits
                            // carry it, so 0x85 gives 5; without bit 7, INQty is "0".
                            if (funGetByteBit(byteODU[0x1b], 7) == 1) {
                                xdlOutDoor.INQty = (byteODU[0x1b] & 127).ToString();
                            } else {
                                xdlOutDoor.INQty = "0";
                            }
                            xdlOutDoor.INV1RPS = byteODU[0x1c].ToString();
                            xdlOutDoor.Mode = strMode;
                            xdlOutDoor.ODUDemand = byteODU[0x19].ToString();
                            xdlOutDoor.Onoff = dictionary[0].intODUOnOff.ToString();
                            xdlOutDoor.ST1 = (funGetByteBit(byteODU[0x23], 0) == 1) ? "ON" : "OFF";
                            xdlOutDoor.strType = PubParameterUnit.listOutType.SingleOrDefault<Languages>(p => p.Code == "3").Name;
                            xdlOutDoor.T3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[8]))).ToString();
                            xdlOutDoor.T4 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[7]))).ToString();
                            xdlOutDoor.T5 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(funGetTempM2A50((float)byteODU[0x24]))).ToString();
                            xdlOutDoor.Tc = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[20] - 0x19)).ToString();
                            xdlOutDoor.Tf = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType(byteODU[0x13] - 0x19)).ToString();
                            xdlOutDoor.EXV1 = ((byteODU[0x1e] * 4)).ToString();
                            xdlOutDoor.SV4 = (funGetByteBit(byteODU[0x22], 3) == 1) ? "ON" : "OFF";
                            xdlOutDoor.SV5 = (funGetByteBit(byteODU[0x22], 4) == 1) ? "ON" : "OFF";
                            xdlOutDoor.SV6 = (funGetByteBit(byteODU[0x22], 5) == 1) ? "ON" : "OFF";
                            // Model 3 also uses the E_SystemModel.RB key; the tonnage is stored on
                            // the ODU but not added to intTotalTon.
                            int intTon = clsHPToTon.funGetTonProperty(byteODU[0x18], E_SystemModel.RB.ToString());
                            xdlOutDoor.TotalTon = intTon.ToString();
                            // For model 3 only Tc is carried from the matching ODU to the system
                            // entity.
                            if ((((((xdlOutDoor.Address == "96") || (xdlOutDoor.Address == "100")) || (xdlOutDoor.Address == "104")) || (xdlOutDoor.Address == "108")) || (xdlOutDoor.Address == "112")) || (((xdlOutDoor.Address == "116") || (xdlOutDoor.Address == "120")) || (xdlOutDoor.Address == "124"))) {
                                strTc = xdlOutDoor.Tc.ToString();
                            }
                            listXDLOutDoor.Add(xdlOutDoor);
                        }
                    }
                } catch (Exception exception3) {
                    // An ODU failure is logged, and the ODU entities already built are still
                    // appended below.
                    Logs.LogInfo("ODU解析错误！", exception3);
                }
                try {
                    // The MS pass runs only for model 1 and keeps only the last MS block. When
                    // listMSData is empty, msEntity stays the default-built instance and is still
                    // appended below.
                    if (clsMonitor.m_intSystemModel == 1) {
                        // Tm values use (byte - 30) / 2 in integer arithmetic before the float
                        // cast, so halves are dropped: byte 71 gives 20, not 20.5.
                        foreach (byte[] byteMS in listMSData) {
                            // HP1 and HP2 are in tenths and LP2 in hundredths, all passed through
                            // PressureConversion with E_Pressure.ExpansionValue; EXV is byte 20
                            // times 4, and the Tps values are looked up by raw byte with "HIGT".
                            msEntity = new FaultMSEntity {
                                GroupNo = byteMS[0].ToString(),
                                DateTime = dtTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                Address = byteMS[2].ToString(),
                                EXV = ((byteMS[20] * 4)).ToString(),
                                HP1 = PubMethodUnit.PressureConversion(E_Pressure.ExpansionValue, Math.Round(byteMS[7] / 10.0, 2)).ToString(),
                                HP2 = PubMethodUnit.PressureConversion(E_Pressure.ExpansionValue, Math.Round(byteMS[8] / 10.0, 2)).ToString(),
                                LP2 = PubMethodUnit.PressureConversion(E_Pressure.ExpansionValue, Math.Round(byteMS[9] / 100.0, 2)).ToString(),
                                SVMC = funGetByteBit(byteMS[0x1c], 4).ToString(),
                                SVME = funGetByteBit(byteMS[0x1c], 5).ToString(),
                                SVP = funGetByteBit(byteMS[0x1c], 0).ToString(),
                                Tc = strTc,
                                Te = strTe,
                                Tm1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType((float)((byteMS[10] - 30) / 2))).ToString(),
                                Tm2 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType((float)((byteMS[11] - 30) / 2))).ToString(),
                                Tm3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, (double)funGetTempByType((float)((byteMS[12] - 30) / 2))).ToString(),
                                Tps1 = funGetTempByType(clsMSFind.funGetMSTpsProperty((int)byteMS[7], "HIGT")).ToString(),
                                Tps2 = funGetTempByType(clsMSFind.funGetMSTpsProperty((int)byteMS[8], "HIGT")).ToString(),
                                Tps3 = funGetTempByType(clsMSFind.funGetMSTpsProperty((int)byteMS[9], "HIGT")).ToString(),
                                ACSH = PubMaths.GetACSH(strT6, strTe),
                                SSH = PubMaths.GetSSH(strT7, strTe, "1"),
                                DSH = PubMaths.GetSJPQGRD(strT71, strT72, strT73, strTc, strINV1RPS, strINV2RPS, strINV3RPS),
                                INV1_DSH = PubMaths.GetACSH(strT71, strTc)
                            };
                            // Set after the initializer because it reads Tm3 and Tps3, which are
                            // only assigned inside it.
                            msEntity.MDC_SH = PubMaths.DYCGRD(msEntity.Tm3, msEntity.Tps3);
                        }
                    }
                } catch (Exception exception4) {
                    Logs.LogInfo("解析MS出错！", exception4);
                }
                // Commit step: the summaries gathered in the ODU pass go into the system entity,
                // and the model's lists receive this record's entities, so one record adds one
                // system row and one row per decoded ODU.
                if (clsMonitor.m_intSystemModel == 1) {
                    rhsSystem.Tc = strTc;
                    rhsSystem.Te = strTe;
                    rhsSystem.SilentState = strSilentState;
                    rhsSystem.TotalTon = intTotalTon.ToString();
                    rhsSystem.ODUfanstatic = strODUFanStatic;
                    lstRHSSystem.Add(rhsSystem);
                    lstRHSOutDoor.AddRange(listRHSOutDoor);
                    lstMs.Add(msEntity);
                } else if (clsMonitor.m_intSystemModel == 2) {
                    // Same commit for model 2, without an MS entity.
                    rbSystem.Tc = strTc;
                    rbSystem.Te = strTe;
                    rbSystem.SilentState = strSilentState;
                    rbSystem.TotalTon = intTotalTon.ToString();
                    rbSystem.ODUfanstatic = strODUFanStatic;
                    lstRBSystem.Add(rbSystem);
                    lstRBOutDoor.AddRange(listRBOutDoor);
                } else if (clsMonitor.m_intSystemModel == 3) {
                    // Model 3 carries over only Tc, so the XDL system entity gets no silent state
                    // or summed tonnage here.
                    xdlSystem.Tc = strTc;
                    lstXDLOutDoor.AddRange(listXDLOutDoor);
                    lstXDLSystem.Add(xdlSystem);
                }
                boolResult = true;
            } catch (Exception exception5) {
                // Any other failure, including one while appending, returns false.
                Logs.LogInfo("解析错误", exception5);
                boolResult = false;
            }
            return boolResult;
        }

        /// <summary>
        /// Builds the 20-byte request frame: 0xFE 0xAA at the start, fixed bytes 0 and 0x80, low
        /// and high address, command, differentiate, group and record number, zero padding up to
        /// byte 16, a checksum at 17 and 0x55 0xFE at the end.
        /// </summary>
        private static byte[] funGetSendData(int intHighAddress, int intLowAddress, string strCommand, int intDifferentiate, int intFaultBigNo, int intFaultNo) {
            try {
                byte[] buffer = new byte[20];
                byte byteXor = 0xff;
                byte byteSum = 0;
                byte byteOne = 1;
                buffer[0] = 0xfe;
                buffer[1] = 170;
                buffer[2] = 0;
                buffer[3] = 0x80;
                buffer[4] = (byte)intLowAddress;
                buffer[5] = (byte)intHighAddress;
                // The command text is read as hexadecimal, so "DB" becomes 0xDB; text that is not
                // hex throws, and the method logs it and returns null.
                buffer[6] = Convert.ToByte(strCommand, 0x10);
                buffer[7] = (byte)intDifferentiate;
                buffer[8] = (byte)intFaultBigNo;
                buffer[9] = (byte)intFaultNo;
                for (int i = 10; i < 0x11; i++) {
                    buffer[i] = 0;
                }
                // The checksum is the two's complement of the byte sum over indices 2 to 16, so
                // sum plus checksum is 0 modulo 256. The system 0 header request sums 0x80 + 0x60
                // + 0xDB = 443, which wraps to 187; 187 XOR 0xFF is 68, plus 1 gives 69 (0x45),
                // and 187 + 69 = 256.
                for (int j = 2; j < 0x11; j++) {
                    byteSum = (byte)(byteSum + buffer[j]);
                }
                buffer[0x11] = (byte)((byteSum ^ byteXor) + byteOne);
                buffer[0x12] = 0x55;
                buffer[0x13] = 0xfe;
                return buffer;
            } catch (Exception exception) {
                Logs.LogInfo("发送命令组合出错！", exception);
                return null;
            }
        }

        /// <summary>
        /// Validates one 44-byte block cut from a record against the same frame layout as the
        /// request. The checks run in order and the first one that fails returns false; any
        /// exception, such as one from a shorter array, is logged and also gives false.
        /// </summary>
        private static bool funCheckData(byte[] byteData, string strCommandCode) {
            try {
                int intSum = 0;
                // Rejects a block whose bytes 7 to 40 are all zero, which is what an unfilled slot
                // in the zero-initialised record buffer looks like.
                for (int i = 7; i < 0x29; i++) {
                    intSum += byteData[i];
                }
                if (intSum <= 0) {
                    return false;
                }
                if (byteData[0].ToString("x2").ToUpper() != "FE") {
                    return false;
                }
                if (byteData[1].ToString("x2").ToUpper() != "AA") {
                    return false;
                }
                // Byte 2 must be an address from 0x60 to 0x7F, and byte 3 must not exceed 7.
                if ((byteData[2] < 0x60) || (byteData[2] > 0x7f)) {
                    return false;
                }
                if ((byteData[3] < 0) || (byteData[3] > 7)) {
                    return false;
                }
                // Byte 6 is compared as two upper-case hex digits, so callers must pass the code
                // in upper case, such as "C0", "C1" or "D2".
                if (byteData[6].ToString("x2").ToUpper() != strCommandCode) {
                    return false;
                }
                byte byteSum = 0;
                // The checksum range depends on the array length: for 44 bytes it covers indices 2
                // to 40 and must match byte 41 (0x29), as funGetSendData does for a 20-byte frame,
                // summing 2 to 16 and storing the result at 17.
                for (int j = 2; j < (byteData.Count<byte>() - 3); j++) {
                    byteSum = (byte)(byteSum + byteData[j]);
                }
                byte byteXor = 0xff;
                byte byteOne = 1;
                byte byteCheck = (byte)((byteSum ^ byteXor) + byteOne);
                if (byteData[0x29] != byteCheck) {
                    return false;
                }
                // The block must end with 0x55 at byte 42 and 0xFE at byte 43.
                if (byteData[0x2a].ToString("x2").ToUpper() != "55") {
                    return false;
                }
                return (byteData[0x2b].ToString("x2").ToUpper() == "FE");
            } catch (Exception exception) {
                Logs.LogInfo("检查数据出错！", exception);
                return false;
            }
        }

        /// <summary>
        /// Returns 1 when bit intBitNo (0 is the least significant) is set and 0 otherwise; byte
        /// 0x14 (binary 00010100) gives 1 for bits 2 and 4 and 0 for the rest.
        /// </summary>
        private static int funGetByteBit(byte byteData, int intBitNo) {
            int intMask = Convert.ToInt32(Math.Pow(2.0, (double)intBitNo));
            return (((byteData & intMask) != intMask) ? 0 : 1);
        }

        /// <summary>
        /// Converts as funGetTempM2A50 does, but only in Centigrade mode; in any other mode the raw
        /// value comes back unchanged.
        /// </summary>
        private static float funGetTempM2A50Fa(float sngTempValue) {
            return ((PubParameterUnit.G_TemperatureType != E_Temperature.Centigrade) ? sngTempValue : ((sngTempValue - 50f) / 2f));
        }

        /// <summary>
        /// Subtracts 50 and halves, so raw 90 gives 20 and raw 49 gives -0.5.
        /// </summary>
        private static float funGetTempM2A50(float sngTempValue) {
            return ((sngTempValue - 50f) / 2f);
        }

        /// <summary>
        /// Rounds a temperature for display. When CUnit is "0", the value is kept in Centigrade
        /// mode and otherwise becomes 32 + v*1.8 (20 gives 68). For any other CUnit, Centigrade
        /// mode gives (v - 32)/1.8 (68 gives 20) and other modes keep the value. Math.Round rounds
        /// halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        private static float funGetTempByType(float sngTempValue) {
            if (PubParameterUnit.G_SystemConfig.CUnit == "0") {
                if (PubParameterUnit.G_TemperatureType == E_Temperature.Centigrade) {
                    return (int)Math.Round((double)sngTempValue);
                }
                return (int)Math.Round((double)(32f + (sngTempValue * Convert.ToSingle((double)1.8))));
            }
            if (PubParameterUnit.G_TemperatureType == E_Temperature.Centigrade) {
                return (int)Math.Round((double)((sngTempValue - 32f) / Convert.ToSingle((double)1.8)));
            }
            return (int)Math.Round((double)sngTempValue);
        }

        /// <summary>
        /// Rounds a pressure for display, multiplying by 145 first when CUnit is not "0"; 2.5 then
        /// gives 362.5, which rounds to even as 362.
        /// </summary>
        private static float funGetPsByUnitType(float sngPsValue) {
            if (PubParameterUnit.G_SystemConfig.CUnit == "0") {
                return (int)Math.Round((double)sngPsValue);
            }
            return (int)Math.Round((double)(sngPsValue * 145f));
        }

        /// <summary>
        /// Maps the model byte: 1 gives 1, 2 gives 2, 3 gives 4 and 8 gives 3, and any other value
        /// falls back to 1.
        /// </summary>
        private static int funMatchSystemModel(int intReceiveSystemModel) {
            int intSystemModel = -1;
            switch (intReceiveSystemModel) {
                case 1:
                    intSystemModel = 1;
                    break;

                case 2:
                    intSystemModel = 2;
                    break;

                case 3:
                    intSystemModel = 4;
                    break;

                case 8:
                    intSystemModel = 3;
                    break;
            }
            if (intSystemModel == -1) {
                intSystemModel = 1;
            }
            return intSystemModel;
        }

        /// <summary>
        /// Turns a fault byte into a two-character code. For values 1 to 140, (v - 1) / 20 picks
        /// the letter and (v - 1) % 20 picks the second character, so 1 gives "E0", 25 gives "C4"
        /// and 140 gives "UU". Zero and values above 140 come back as two lower-case hex digits: 0
        /// gives "00" and 141 gives "8d".
        /// </summary>
        private static string funGetFaultCode(int intFaultValue) {
            string strFaultCode = "";
            string strLetters = "E,C,F,H,P,L,U";
            string strDigits = "0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F,H,L,P,U";
            if ((intFaultValue > 140) || (intFaultValue == 0)) {
                return intFaultValue.ToString("x2");
            }
            double dblGroup = Math.Floor((intFaultValue - 1) / 20.0);
            int intIndex = (intFaultValue - 1) % 20;
            string[] arrLetters = strLetters.Split(new char[] { ',' });
            string[] arrDigits = strDigits.Split(new char[] { ',' });
            if ((dblGroup <= 6.0) && (dblGroup >= 0.0)) {
                strFaultCode = arrLetters[(int)dblGroup] + arrDigits[intIndex];
            }
            return strFaultCode;
        }

        // Nested Types
        private struct structToODU {
            /// <summary>
            /// Slot index 0 to 3 in the system block's four-slot layout; it matches the dictionary
            /// key it is stored under.
            /// </summary>
            public int intODUNo;
            /// <summary>
            /// Bit i of the system block's byte 14, as 0 or 1.
            /// </summary>
            public int intODUOnOff;
            /// <summary>
            /// Bit 4+i of the same byte 14, as 0 or 1.
            /// </summary>
            public int intODUFanStatus;
            /// <summary>
            /// Text from funGetFaultCode for byte 0x24+i, given a leading "0" when it is copied to
            /// an ODU's ErrorCode.
            /// </summary>
            public string strODUFault;
            /// <summary>
            /// Bit i of byte 0x18; the same bits are counted for the system entity's ODUQty.
            /// </summary>
            public int intODUHave;
        }
    }
}
