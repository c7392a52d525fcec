/*
 * Loads a recorded history SQLite database and turns the rows of one frame into entity lists for
 * the UI. ImDBmain runs ImDB on a delegate worker thread. ImDB checks that the system, ODU and IDU
 * tables hold data, validates ConfigTree_Table with checkDBctb, caches the configured addresses
 * with setConfigTree and loads the current frame with GetDB; ImDeleComplete then reports the
 * outcome. Static DataTables hold the rows last queried, and dt_ConfigTree plus iSms fix how many
 * ODU, IDU and MS rows each query takes. InsertQuery and funGetDataByFramNo map those tables into
 * lists keyed SYSTEM, ODU, IDU and MS, so setConfigTree must run first.
 */
namespace BLL
{
    using CommonUnit;
    using DAL;
    using Model.Entity;
    using Model.Enum;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Runtime.Remoting.Messaging;
    using LogUnit = CommonUnit.LogUnit;

    /// <summary>
    /// Every data member is static, so all instances share the same tables, address cache and iSms
    /// flag. The instance methods are the asynchronous import path and its checks, while the static
    /// methods do the loading, paging and mapping.
    /// </summary>
    public class clsHistory
    {
        /// <summary>
        /// Holds the configured addresses grouped under the keys SYSTEM, ODU, IDU and MS.
        /// setConfigTree rebuilds it and publishes the same dictionary object through
        /// PubParameterUnit.G_dicSystemAddress. InsertQuery reads the first SYSTEM entry's model
        /// from it, so it needs at least one SYSTEM entry before ODU data with DataHave set can be
        /// mapped.
        /// </summary>
        private static Dictionary<string, List<ConfigTree>> m_dicSystemAddress = new Dictionary<string, List<ConfigTree>>();
        private static List<int> m_listIDUAddress = new List<int>();
        private static List<int> m_listODUAddress = new List<int>();
        /// <summary>
        /// Holds a full copy of ConfigTree_Table, loaded by setConfigTree. The query and mapping
        /// methods take ODU_nums, IDU_nums and MS_have from row 0, whatever that row's system_model
        /// is. With an empty table those lookups throw, and the callers fall into their catch
        /// blocks.
        /// </summary>
        public static DataTable dt_ConfigTree = new DataTable();
        /// <summary>
        /// dt_IDU, dt_ODU, dt_SYS and dt_MS hold the rows of the frame or page last fetched by
        /// GetDB or GetDB1. Both methods first Clear the current table objects and then replace the
        /// fields with new query results, so any reference kept elsewhere to an older table ends up
        /// empty.
        /// </summary>
        public static DataTable dt_IDU = new DataTable();
        public static DataTable dt_ODU = new DataTable();
        public static DataTable dt_SYS = new DataTable();
        public static DataTable dt_MS = new DataTable();
        /// <summary>
        /// Set to true when ConfigTree_Table declares an MS_have of 1, 2 or 3, or contains an MS
        /// row. It turns on the MS_Table queries and the MS mapping. Nothing in this class sets it
        /// back to false.
        /// </summary>
        public static bool iSms = false;
        /// <summary>
        /// Holds the row count of RefrigerantSystem_Table, stored by the first check in readrecnum.
        /// GetDB1 uses it as the upper bound when sizing the next or previous page.
        /// </summary>
        public static int dbRecNum;

        /// <summary>
        /// Signatures for the two BeginInvoke workers. Each returns whether its job succeeded, and
        /// that value comes back through EndInvoke in the matching completion callback.
        /// </summary>
        public delegate bool ImdbDele();
        public delegate bool rsStatesDele();

        #region History Page

        /// <summary>
        /// 批量导入的主函数
        /// </summary>
        public void ImDBmain()
        {
            // BeginInvoke runs ImDB on a thread-pool thread and returns at once, so the import is
            // not finished when ImDBmain returns. ImDeleComplete is called on completion. The
            // 10000 passed as the state object is not read by that callback.
            LogUnit.Logs.LogInfo("------------------------------进入导出程序");
            ImdbDele imdbDele = new ImdbDele(ImDB);
            AsyncCallback callback = new AsyncCallback(ImDeleComplete);
            int num2 = 10000;
            imdbDele.BeginInvoke(callback, num2);
        }

        /// <summary>
        /// 批量导入的子函数
        /// </summary>
        /// <returns></returns>
        private bool ImDB()
        {
            bool iResult = false;
            // Replaces PublicAPI.DBURL, a bare path, with a connection string built by
            // SQLiteConnectionStringBuilder that names the path as its data source. Every later
            // read of DBURL gets the connection string form.
            SQLiteConnectionStringBuilder sqliteConnectionStringBuilder = new SQLiteConnectionStringBuilder();
            sqliteConnectionStringBuilder.DataSource = PublicAPI.DBURL;
            PublicAPI.DBURL = sqliteConnectionStringBuilder.ToString();
            LogUnit.Logs.LogInfo("------------------------------" + PublicAPI.DBURL);
            // "ok" is a sentinel: readrecnum treats it as a request for its full readiness check
            // of RefrigerantSystem_Table, ODU_Table and IDU_Table, and does not run it as SQL.
            string strSqlQueryRead = "ok";
            if (readrecnum(strSqlQueryRead))
            {
                // Each step runs only if the previous one passed, so any failure leaves iResult
                // false. ConfigTree_Table must be non-empty, pass checkDBctb's column checks and
                // be cached by setConfigTree, and then the frame in PubParameterUnit.Cur_FrameNo
                // must load.
                strSqlQueryRead = "select count(*) from ConfigTree_Table";
                if (readrecnum(strSqlQueryRead))
                {
                    // checkDBctb receives this query and reads the whole table to validate it;
                    // setConfigTree later reads the table again with its own query.
                    strSqlQueryRead = "select * from ConfigTree_Table";
                    if (checkDBctb(strSqlQueryRead))
                    {
                        // Resets paging to the first window of 1000 frames, which GetDB1 later
                        // adjusts, before the configuration is cached.
                        PubParameterUnit.H_RecOffsetNum = 0;
                        PubParameterUnit.H_RecLimitNum = 1000;
                        if (setConfigTree())
                        {
                            // DBMethod connects and opens here, after the counting and
                            // configuration queries and just before GetDB fetches the frame rows.
                            DBMethod.dbConn();
                            DBMethod.dbOpen();
                            if (GetDB(PubParameterUnit.Cur_FrameNo))
                            {
                                LogUnit.Logs.LogInfo("------------------校验文件成功------");
                                iResult = true;
                            }
                        }
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// 统一导入的异步委托
        /// </summary>
        /// <param name="result"></param>
        public void ImDeleComplete(IAsyncResult result)
        {
            // Runs as the BeginInvoke callback, on the worker thread rather than the caller's
            // thread. The AsyncResult cast recovers the ImdbDele so that EndInvoke can return
            // ImDB's result. An exception thrown inside ImDB is rethrown by EndInvoke, logged here
            // and treated as a failure.
            ImdbDele dele = (ImdbDele)((AsyncResult)result).AsyncDelegate;
            bool intRecordsAffected = false;
            try
            {
                intRecordsAffected = dele.EndInvoke(result);
            }
            catch (Exception exception)
            {
                LogUnit.Logs.LogInfo("3802", exception);
            }

            // On success the history search is finished through SearchFinishHis. On failure,
            // language error message 115 is shown and the UI is returned to through ReturnUIApp.
            // In both branches ImDBresult is written last, after those calls.
            if (intRecordsAffected)
            {
                PublicAPI.SearchFinishHis();
                PubParameterUnit.ImDBresult = true;
            }
            else
            {
                string strMessage = CommonUnit.ControlUnit.Language.LanguageUnit.GetLanguageErrorMessage("115");
                PubMethodUnit.ShowMessageBox(E_MessageBox.提示, strMessage);
                PublicAPI.ReturnUIApp();
                PubParameterUnit.ImDBresult = false;
            }
        }

        /// <summary>
        /// 断电后的统一处理函数
        /// </summary>
        public void rsStatesMain()
        {
            // Uses the same asynchronous pattern as ImDBmain: rsStates runs on a worker and
            // rsDeleComplete finishes the call. The log text is the same as ImDBmain's, so log
            // lines alone do not tell the two apart.
            LogUnit.Logs.LogInfo("------------------------------进入导出程序");
            rsStatesDele ImdbDele = new rsStatesDele(rsStates);
            AsyncCallback callback = new AsyncCallback(rsDeleComplete);
            int num2 = 10000;
            ImdbDele.BeginInvoke(callback, num2);
        }

        /// <summary>
        /// 断电后的统一处理子函数
        /// </summary>
        /// <returns></returns>
        private bool rsStates()
        {
            // Returns false, so rsDeleComplete takes its else branch.
            bool iResult = false;
            return iResult;
        }

        /// <summary>
        /// 断电后统一处理的异步委托
        /// </summary>
        /// <param name="result"></param>
        public void rsDeleComplete(IAsyncResult result)
        {
            // Both branches call ReturnUIApp, so the UI is returned to whatever rsStates reports.
            rsStatesDele dele = (rsStatesDele)((AsyncResult)result).AsyncDelegate;
            bool intRecordsAffected = dele.EndInvoke(result);

            if (intRecordsAffected)
            {
                PublicAPI.ReturnUIApp();
            }
            else
            {
                PublicAPI.ReturnUIApp();
            }
        }

        /// <summary>
        /// Returns true when a count-style query yields a value above zero. With the sentinel "ok"
        /// it instead requires RefrigerantSystem_Table to have rows and both ODU_Table and
        /// IDU_Table to have a maximum frameno above zero. On the way it stores the row count in
        /// dbRecNum and the minimum and maximum ID as the scroll bar range. Any query exception is
        /// logged and yields false.
        /// </summary>
        private bool readrecnum(string strSqlQueryRead)
        {
            bool iResult = false;
            int varl = 0;
            try
            {
                // clsSVFind and clsCF3Find are initialised on every call, including the MS_Table
                // check that checkDBctb makes per row. InsertQuery later relies on
                // clsCF3Find.funGetINV3Property.
                clsSVFind.subInitSVPar();
                clsCF3Find.subInitCFPar();
                if (strSqlQueryRead == "ok")
                {
                    strSqlQueryRead = "select count(*) from RefrigerantSystem_Table";
                    varl = DBMethod.QueryRecInt(strSqlQueryRead);
                    // dbRecNum and the scroll bar bounds are stored before the later checks decide
                    // the result, so they are updated even when the method returns false.
                    dbRecNum = varl;
                    strSqlQueryRead = "select min(ID) from RefrigerantSystem_Table";
                    PubParameterUnit.H_ScroBar_Min = DBMethod.QueryRecInt(strSqlQueryRead);
                    strSqlQueryRead = "select max(ID) from RefrigerantSystem_Table";
                    PubParameterUnit.H_ScroBar_Max = DBMethod.QueryRecInt(strSqlQueryRead);
                    // The checks stop at the first failure, in this order: no system rows, then no
                    // ODU frame, then no IDU frame. Each returns false without running the later
                    // queries.
                    if (varl > 0)
                    {
                        // A maximum frameno of 0 or lower counts as no data, so a table whose
                        // frames are all numbered 0 fails the check.
                        strSqlQueryRead = "select max(frameno) from ODU_Table";
                        varl = DBMethod.QueryRecInt(strSqlQueryRead);
                        if (varl > 0)
                        {
                            strSqlQueryRead = "select max(frameno) from IDU_Table";
                            varl = DBMethod.QueryRecInt(strSqlQueryRead);
                            if (varl > 0)
                            {
                                return iResult = true;
                            }
                            return iResult = false;
                        }
                        return iResult = false;
                    }
                    return iResult = false;
                }
                // Any other text is run as given, and a result of 0 or below returns false.
                varl = DBMethod.QueryRecInt(strSqlQueryRead);
                if (varl > 0)
                {
                    return iResult = true;
                }
                return iResult = false;
            }
            catch (Exception exception)
            {
                LogUnit.Logs.LogInfo("3802", exception);
            }
            return iResult;
        }

        /// <summary>
        /// Validates ConfigTree_Table row by row and returns false at the first row with a blank
        /// required column. SYSTEM rows need columns 2 to 15 filled, and ODU and IDU rows need
        /// columns 2 to 6. A DBNull cell counts as blank because its ToString is empty. Rows with
        /// other system_model values, such as MS, are not checked. The result is true only if at
        /// least one SYSTEM, ODU or IDU row was seen, so an empty table gives false.
        /// </summary>
        private bool checkDBctb(string strSqlQuery1)
        {
            bool iResult = false;
            DataTable idr = new DataTable();
            idr = DBMethod.QueryRec(strSqlQuery1);
            // Holds one flag per row kind: index 0 for SYSTEM, 1 for ODU and 2 for IDU.
            int[] iType = new int[3];
            for (int i = 0; i < idr.Rows.Count; i++)
            {
                LogUnit.Logs.LogInfo("------循环--------" + idr.Rows[i][1].ToString());
                // The required-column checks use positional indexes, so the column order of
                // ConfigTree_Table matters, while system_model and MS_have are looked up by name.
                if (idr.Rows[i]["system_model"].ToString() == "SYSTEM")
                {
                    iType[0] = 1;
                    for (int j = 2; j < 16; j++)
                    {
                        LogUnit.Logs.LogInfo("--------------" + idr.Rows[i][j].ToString());
                        if (String.IsNullOrEmpty(idr.Rows[i][j].ToString()))
                        {
                            return iResult;
                        }
                    }
                    // An MS_have of 1, 2 or 3 requires MS_Table to have rows as well; readrecnum
                    // checks that, and only then is iSms set. Any other MS_have value, such as 0,
                    // skips the check.
                    if (idr.Rows[i]["MS_have"].ToString() == "1" || idr.Rows[i]["MS_have"].ToString() == "2" || idr.Rows[i]["MS_have"].ToString() == "3")//存在模拟器数量
                    {
                        string strSqlQueryRead = "select count(*) from MS_Table";
                        if (!readrecnum(strSqlQueryRead))
                        {
                            return iResult;
                        }
                        iSms = true;
                    }
                }
                if (idr.Rows[i]["system_model"].ToString() == "ODU")
                {
                    iType[1] = 1;
                    for (int j = 2; j < 7; j++)
                    {
                        if (String.IsNullOrEmpty(idr.Rows[i][j].ToString()))
                        {
                            return iResult;
                        }
                    }
                }
                if (idr.Rows[i]["system_model"].ToString() == "IDU")
                {
                    iType[2] = 1;
                    for (int j = 2; j < 7; j++)
                    {
                        if (String.IsNullOrEmpty(idr.Rows[i][j].ToString()))
                        {
                            return iResult;
                        }
                    }
                }
            }
            // Any one kind is enough: a table with only ODU rows passes as long as those rows are
            // complete.
            for (int j = 0; j < 3; j++)
            {
                if (iType[j] > 0)
                    iResult = true;
            }
            return iResult;
        }

        /// <summary>
        /// Reloads dt_ConfigTree and rebuilds the per-kind address lists from at most the first 104
        /// rows. The lists are published only after the loop, so a bad Cmodel, run_model or number
        /// that makes Enum.Parse or Convert throw leaves the previous dictionary in place and
        /// returns false. The temperature unit from row 0 is parsed separately, and a failure there
        /// is only logged.
        /// </summary>
        private static bool setConfigTree()
        {
            bool iResult = false;
            // PubMethodUnit's IDU array and clsHPToTon are initialised first, because the ODU
            // branch below calls clsHPToTon.funGetTonProperty.
            PubMethodUnit.p_subInitArrayIDUPKBtu();
            clsHPToTon.subInitTonPar();
            try
            {
                string sqlqueryhher = "select * from ConfigTree_Table";
                dt_ConfigTree = DBMethod.QueryRec(sqlqueryhher);
                // Builds one list per system_model value; rows with any other value are ignored.
                List<ConfigTree> listSys = new List<ConfigTree>();
                List<ConfigTree> listODU = new List<ConfigTree>();
                List<ConfigTree> listIDU = new List<ConfigTree>();
                List<ConfigTree> listMS = new List<ConfigTree>();
                int i = 0;
                try
                {
                    // Row 0 supplies unit_type whatever its system_model. With an empty table the
                    // Rows[0] access throws here and is logged, and then the loop does nothing, so
                    // four empty lists are published and the method returns true.
                    PubParameterUnit.G_TemperatureType = (E_Temperature)Enum.Parse(typeof(E_Temperature), dt_ConfigTree.Rows[i]["unit_type"].ToString());
                }
                catch (Exception e1)
                {
                    LogUnit.Logs.LogInfo("=============", e1);
                }

                // Caps the configuration at 104 rows; any rows past that are ignored.
                while (i < 104 && i < dt_ConfigTree.Rows.Count)
                {
                    if (dt_ConfigTree.Rows[i]["system_model"].ToString() == "SYSTEM")
                    {
                        ConfigTree packet = new ConfigTree();
                        packet.address = Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]);
                        packet.SystemModelEnum = (E_SystemModel)Enum.Parse(typeof(E_SystemModel), dt_ConfigTree.Rows[i]["Cmodel"].ToString());
                        packet.HPint = Convert.ToInt32(dt_ConfigTree.Rows[i]["MHP"]);
                        packet.RunModelEnum = (E_RunModel)Enum.Parse(typeof(E_RunModel), dt_ConfigTree.Rows[i]["run_model"].ToString());
                        packet.DefrostingInt = Convert.ToInt32(dt_ConfigTree.Rows[i]["Defrosting"]);
                        packet.ReoilInt = Convert.ToInt32(dt_ConfigTree.Rows[i]["Roil"]);
                        packet.Preheat1Int = Convert.ToInt32(dt_ConfigTree.Rows[i]["Preheat1"]);
                        packet.Preheat2Int = Convert.ToInt32(dt_ConfigTree.Rows[i]["Preheat2"]);
                        packet.ODUNum = Convert.ToInt32(dt_ConfigTree.Rows[i]["ODU_nums"]);
                        packet.IDUNum = Convert.ToInt32(dt_ConfigTree.Rows[i]["IDU_nums"]);
                        packet.TonInt = Convert.ToInt32(dt_ConfigTree.Rows[i]["total_Ton"]);
                        packet.MSNum = Convert.ToInt32(dt_ConfigTree.Rows[i]["MS_have"]);
                        listSys.Add(packet);
                        // Repeats checkDBctb's MS_have rule, so iSms is set even when this method
                        // runs without that check.
                        if (dt_ConfigTree.Rows[i]["MS_have"].ToString() == "1" || dt_ConfigTree.Rows[i]["MS_have"].ToString() == "2" || dt_ConfigTree.Rows[i]["MS_have"].ToString() == "3")
                        {
                            iSms = true;
                        }
                    }
                    if (dt_ConfigTree.Rows[i]["system_model"].ToString() == "ODU")
                    {
                        ConfigTree packet3 = new ConfigTree();
                        packet3.address = Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]);
                        // The negated chain is true exactly when Address is one of 96, 100, 104,
                        // 108, 112, 116, 120 or 124, and those ODUs are marked as headers. For
                        // example, 100 gives isHeader true and 101 gives false. The separate test
                        // for 124 is what adds 124 to the set.
                        if (!(Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) != 96
                            && Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) != 100
                            && Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) != 104
                            && Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) != 108
                            && Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) != 112
                            && Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) != 116
                            && Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) != 120)
                            || Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]) == 124)
                        {
                            packet3.isHeader = true;
                        }
                        else
                        {
                            packet3.isHeader = false;
                        }
                        packet3.SystemModelEnum = (E_SystemModel)Enum.Parse(typeof(E_SystemModel), dt_ConfigTree.Rows[i]["Cmodel"].ToString());
                        packet3.HPint = Convert.ToInt32(dt_ConfigTree.Rows[i]["MHP"]);
                        // SYSTEM rows read TonInt from total_Ton, but ODU rows derive it from MHP
                        // and the parsed model name through clsHPToTon.
                        packet3.TonInt = clsHPToTon.funGetTonProperty(packet3.HPint, packet3.SystemModelEnum.ToString());
                        listODU.Add(packet3);
                    }
                    if (dt_ConfigTree.Rows[i]["system_model"].ToString() == "IDU")
                    {
                        ConfigTree packet4 = new ConfigTree();
                        packet4.address = Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]);
                        packet4.InDoorEnum = (E_InDoorModel)Enum.Parse(typeof(E_InDoorModel), dt_ConfigTree.Rows[i]["Cmodel"].ToString());
                        packet4.HPint = Convert.ToInt32(dt_ConfigTree.Rows[i]["MHP"]);
                        listIDU.Add(packet4);
                    }
                    // An MS row records only its address, and it also turns iSms on, even if the
                    // SYSTEM row's MS_have is 0.
                    if (dt_ConfigTree.Rows[i]["system_model"].ToString() == "MS")
                    {
                        ConfigTree packet5 = new ConfigTree();
                        packet5.address = Convert.ToInt32(dt_ConfigTree.Rows[i]["Address"]);
                        listMS.Add(packet5);
                        iSms = true;
                    }
                    i++;
                }
                // m_dicSystemAddress is static, so each call replaces the lists stored under the
                // four keys with the ones just built.
                m_dicSystemAddress["SYSTEM"] = listSys;
                m_dicSystemAddress["ODU"] = listODU;
                m_dicSystemAddress["IDU"] = listIDU;
                m_dicSystemAddress["MS"] = listMS;
                // The same dictionary object is handed to PubParameterUnit, so code that reads
                // G_dicSystemAddress also sees later rebuilds of these keys.
                PubParameterUnit.G_dicSystemAddress = m_dicSystemAddress;
                iResult = true;
            }
            catch (Exception exception)
            {
                LogUnit.Logs.LogInfo("3801", exception);
                return iResult;
            }
            return iResult;
        }

        /// <summary>
        /// Loads one frame: the RefrigerantSystem_Table row whose FrameNo equals intFramNo, and the
        /// first ODU_nums, IDU_nums or MS_have rows with FrameNo at or above it from ODU_Table,
        /// IDU_Table and, when iSms is set, MS_Table. The counts come from dt_ConfigTree row 0, so
        /// setConfigTree must have run first. Returns false, after logging, when a query or a count
        /// conversion throws.
        /// </summary>
        public static bool GetDB(int intFramNo)
        {
            string strSqlQueryRead = "";
            #region 清空表格
            // The tables are cleared before the try, so the previous frame's rows are gone even if
            // a later query fails.
            dt_SYS.Clear();
            dt_ODU.Clear();
            dt_IDU.Clear();
            dt_MS.Clear();
            #endregion
            try
            {
                // The system query matches FrameNo exactly. A frame with no system row leaves
                // dt_SYS empty, and the later Rows[0] reads in InsertQuery or funGetDataByFramNo
                // then throw into their catch blocks.
                strSqlQueryRead = "select * from RefrigerantSystem_Table where FrameNo = " + intFramNo;
                dt_SYS = DBMethod.QueryRecConn(strSqlQueryRead);

                // For example, with ODU_nums 3 and intFramNo 50 this reads "select * from
                // ODU_Table where FrameNo >= 50 limit 3". The mapping methods then keep only the
                // rows whose FrameNo matches the system row.
                strSqlQueryRead = "select * from ODU_Table where FrameNo >= " + intFramNo + "" + " limit " + Convert.ToInt32(dt_ConfigTree.Rows[0]["ODU_nums"]) + "";
                dt_ODU = DBMethod.QueryRec(strSqlQueryRead);
                strSqlQueryRead = "select * from IDU_Table where FrameNo >= " + intFramNo + "" + " limit " + Convert.ToInt32(dt_ConfigTree.Rows[0]["IDU_nums"]) + "";
                dt_IDU = DBMethod.QueryRecConn(strSqlQueryRead);
                // MS_Table is read only when iSms is set; otherwise dt_MS stays empty after the
                // Clear above.
                if (iSms)
                {
                    strSqlQueryRead = "select * from MS_Table where FrameNo >= " + intFramNo + "" + " limit " + Convert.ToInt32(dt_ConfigTree.Rows[0]["MS_have"]) + "";
                    dt_MS = DBMethod.QueryRecConn(strSqlQueryRead);
                }
                return true;
            }
            catch (Exception exception)
            {
                LogUnit.Logs.LogInfo("获取数据库记录失败!", exception);
                return false;
            }
        }

        /// <summary>
        /// Loads a window of frames for paging. "next" and "previous" each recompute H_RecLimitNum
        /// from H_RecOffsetNum and dbRecNum. Each then loads the RefrigerantSystem_Table rows with
        /// FrameNo at or above the offset, limited to H_RecLimitNum, plus ODU, IDU and MS rows
        /// scaled by the per-frame counts in dt_ConfigTree row 0. H_RecOffsetNum is a FrameNo lower
        /// bound, not an SQL OFFSET. Any other flag returns false without touching the tables.
        /// </summary>
        public static bool GetDB1(string flag)
        {
            string strSqlQueryRead = "";
            if (flag == "next")
            {
                #region 重新设置查询区间
                // The limit changes only while the offset lies between 0 and dbRecNum minus 1;
                // otherwise the previous limit is kept. For example, with dbRecNum 3200 and offset
                // 2500, 700 rows remain, so the limit becomes 700. With offset 1000, 2200 remain,
                // so it becomes 1000.
                if (PubParameterUnit.H_RecOffsetNum >= 0 && PubParameterUnit.H_RecOffsetNum < dbRecNum)
                {
                    if (dbRecNum - PubParameterUnit.H_RecOffsetNum == 0)
                    {
                        PubParameterUnit.H_RecLimitNum = 0;
                    }
                    if ((dbRecNum - PubParameterUnit.H_RecOffsetNum) >= 1000)
                    {
                        PubParameterUnit.H_RecLimitNum = 1000;
                    }
                    if ((dbRecNum - PubParameterUnit.H_RecOffsetNum) < 1000)
                    {
                        PubParameterUnit.H_RecLimitNum = dbRecNum - PubParameterUnit.H_RecOffsetNum;
                    }
                }
                #endregion
                #region 清空表格
                dt_SYS.Clear();
                dt_ODU.Clear();
                dt_IDU.Clear();
                dt_MS.Clear();
                #endregion
                try
                {
                    // Each page load connects and opens the database again before querying.
                    DBMethod.dbConn();
                    DBMethod.dbOpen();
                    strSqlQueryRead = "select * from RefrigerantSystem_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " + PubParameterUnit.H_RecLimitNum + "";
                    dt_SYS = DBMethod.QueryRecConn(strSqlQueryRead);

                    // The child-table limits scale with the page: a limit of 700 frames with
                    // ODU_nums 3 reads up to 2100 ODU rows.
                    strSqlQueryRead = "select * from ODU_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " +
                                       PubParameterUnit.H_RecLimitNum * Convert.ToInt32(dt_ConfigTree.Rows[0]["ODU_nums"]) + "";
                    dt_ODU = DBMethod.QueryRec(strSqlQueryRead);
                    strSqlQueryRead = "select * from IDU_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " +
                        PubParameterUnit.H_RecLimitNum * Convert.ToInt32(dt_ConfigTree.Rows[0]["IDU_nums"]) + "";
                    dt_IDU = DBMethod.QueryRecConn(strSqlQueryRead);
                    if (iSms)
                    {
                        strSqlQueryRead = "select * from MS_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " +
                            PubParameterUnit.H_RecLimitNum * Convert.ToInt32(dt_ConfigTree.Rows[0]["MS_have"]) + "";
                        dt_MS = DBMethod.QueryRecConn(strSqlQueryRead);
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    LogUnit.Logs.LogInfo("获取数据库记录失败!", exception);
                    return false;
                }
            }
            else if (flag == "previous")
            {
                #region 重新设置查询区间
                // Here the limit follows the offset instead: offset 0 gives 1, offset 300 gives
                // 301 and offset 1500 gives 1000. As before, this applies only to offsets between
                // 0 and dbRecNum minus 1.
                if (PubParameterUnit.H_RecOffsetNum >= 0 && PubParameterUnit.H_RecOffsetNum < dbRecNum)
                {
                    if (PubParameterUnit.H_RecOffsetNum == 0)
                    {
                        PubParameterUnit.H_RecLimitNum = 1;
                    }
                    if (PubParameterUnit.H_RecOffsetNum >= 1000)
                    {
                        PubParameterUnit.H_RecLimitNum = 1000;
                    }
                    if (PubParameterUnit.H_RecOffsetNum < 1000)
                    {
                        PubParameterUnit.H_RecLimitNum = PubParameterUnit.H_RecOffsetNum + 1;
                    }
                }
                #endregion
                #region 清空表格
                dt_SYS.Clear();
                dt_ODU.Clear();
                dt_IDU.Clear();
                dt_MS.Clear();
                #endregion
                try
                {
                    DBMethod.dbConn();
                    DBMethod.dbOpen();
                    // The queries are the same as for "next"; only the limit differs, and the
                    // offset is still the lower FrameNo bound.
                    strSqlQueryRead = "select * from RefrigerantSystem_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " + PubParameterUnit.H_RecLimitNum + "";
                    dt_SYS = DBMethod.QueryRecConn(strSqlQueryRead);

                    strSqlQueryRead = "select * from ODU_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " +
                                         PubParameterUnit.H_RecLimitNum * Convert.ToInt32(dt_ConfigTree.Rows[0]["ODU_nums"]) + "";
                    dt_ODU = DBMethod.QueryRec(strSqlQueryRead);
                    strSqlQueryRead = "select * from IDU_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " +
                        PubParameterUnit.H_RecLimitNum * Convert.ToInt32(dt_ConfigTree.Rows[0]["IDU_nums"]) + "";
                    dt_IDU = DBMethod.QueryRecConn(strSqlQueryRead);
                    if (iSms)
                    {
                        strSqlQueryRead = "select * from MS_Table where FrameNo >= " + PubParameterUnit.H_RecOffsetNum + "" + " limit " +
                            PubParameterUnit.H_RecLimitNum * Convert.ToInt32(dt_ConfigTree.Rows[0]["MS_have"]) + "";
                        dt_MS = DBMethod.QueryRecConn(strSqlQueryRead);
                    }
                    return true;
                }
                catch (Exception exception)
                {
                    LogUnit.Logs.LogInfo("获取数据库记录失败!", exception);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the frame in PubParameterUnit.Cur_FrameNo into entity lists and pushes them to the
        /// UI through PubMethodUnit.SetUIDataQueue. Besides copying columns, it derives system
        /// totals, the ODU INV count and each ODU's CF3 value. SetUIDataQueue is called even after
        /// a mapping failure, with whatever the dictionary holds at that point. The return value
        /// says whether mapping finished.
        /// </summary>
        public static bool InsertQuery(int intFramno)
        {
            bool iResult = false;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            List<SystemEntity> listSystemEntity = new List<SystemEntity>();
            List<OutDoorEntity> listOutDoorEntity = new List<OutDoorEntity>();
            List<InDoorEntity> listInDoorEntity = new List<InDoorEntity>();
            List<MSEntity> listMSEntity = new List<MSEntity>();

            #region 查询数据信息
            try
            {
                // dt_SYS is reused when its first row already has FrameNo equal to Cur_FrameNo. An
                // empty table or a different frame triggers GetDB, and a GetDB failure returns
                // false before anything is queued. Exceptions in this block are only logged, and
                // mapping continues.
                if (dt_SYS.Rows.Count > 0)
                {
                    if (PubParameterUnit.Cur_FrameNo != Convert.ToInt32(dt_SYS.Rows[0]["FrameNo"]))
                    {
                        if (!GetDB(PubParameterUnit.Cur_FrameNo))
                            return false;
                    }
                }
                else
                {
                    if (!GetDB(PubParameterUnit.Cur_FrameNo))
                        return false;
                }
            }
            catch (Exception exception)
            {
                LogUnit.Logs.LogInfo("3803", exception);
            }
            #endregion
            var systemEntity = new SystemEntity();
            try
            {
                // Cur_FrNoDateTime is published before the rest of the row is read, so it is
                // updated even if a later conversion throws.
                PubParameterUnit.Cur_FrNoDateTime = DateTime.Parse(dt_SYS.Rows[0]["mDateTime"].ToString());
                systemEntity.ID = Convert.ToInt32(dt_SYS.Rows[0]["ID"]);
                systemEntity.FrameNo = Convert.ToInt32(dt_SYS.Rows[0]["FrameNo"]);
                systemEntity.Date = DateTime.Parse(dt_SYS.Rows[0]["mDateTime"].ToString());
                // DataHave is true only for the exact text "True", which is what a boolean cell's
                // ToString produces.
                if (dt_SYS.Rows[0]["DataHave"].ToString() == "True")
                    systemEntity.DataHave = true;
                else
                    systemEntity.DataHave = false;
                systemEntity.Address = Convert.ToInt32(dt_SYS.Rows[0]["Address"]);
                systemEntity.T2Ave = dt_SYS.Rows[0]["T2Ave"].ToString();
                systemEntity.T2BAve = dt_SYS.Rows[0]["T2BAve"].ToString();
                systemEntity.T2AAve = dt_SYS.Rows[0]["T2AAve"].ToString();
                systemEntity.TSH = Convert.ToInt32(dt_SYS.Rows[0]["TSH"]);
                systemEntity.RM = Convert.ToInt32(dt_SYS.Rows[0]["RM"]);
                systemEntity.Defrosting = Convert.ToInt32(dt_SYS.Rows[0]["Defrosting"]);
                systemEntity.RO = Convert.ToInt32(dt_SYS.Rows[0]["RO"]);
                systemEntity.Preheat1 = Convert.ToInt32(dt_SYS.Rows[0]["Preheat1"]);
                systemEntity.Preheat2 = Convert.ToInt32(dt_SYS.Rows[0]["Preheat2"]);
                // Preheat is 1 when either Preheat1 or Preheat2 is 1. For example, Preheat1 0 with
                // Preheat2 1 gives 1, and both 0 gives 0.
                systemEntity.Preheat = (systemEntity.Preheat1 == 1 || systemEntity.Preheat2 == 1) ? 1 : 0;
                systemEntity.SODUFP = Convert.ToInt32(dt_SYS.Rows[0]["SODUFP"]);
                systemEntity.EOP = Convert.ToInt32(dt_SYS.Rows[0]["EOP"]);
                systemEntity.RefDub = Convert.ToInt32(dt_SYS.Rows[0]["RefDub"]);
                systemEntity.HeaDub = Convert.ToInt32(dt_SYS.Rows[0]["HeaDub"]);
                systemEntity.SHDI = Convert.ToInt32(dt_SYS.Rows[0]["SHDI"]);
                systemEntity.ResOP = dt_SYS.Rows[0]["ResOP"].ToString();
                systemEntity.OTR = dt_SYS.Rows[0]["OTR"].ToString();
                systemEntity.OW = dt_SYS.Rows[0]["OW"].ToString();
                systemEntity.SCNODU = dt_SYS.Rows[0]["SCNODU"].ToString();
                systemEntity.TPHSN = dt_SYS.Rows[0]["TPHSN"].ToString();
                systemEntity.MEE = dt_SYS.Rows[0]["MEE"].ToString();
                systemEntity.HPS1 = dt_SYS.Rows[0]["HPS1"].ToString();
                systemEntity.LPS1 = dt_SYS.Rows[0]["LPS1"].ToString();
                systemEntity.HPS2 = dt_SYS.Rows[0]["HPS2"].ToString();
                systemEntity.LPS2 = dt_SYS.Rows[0]["LPS2"].ToString();
                systemEntity.T4 = dt_SYS.Rows[0]["T4"].ToString();
                systemEntity.IDU_OCs = dt_SYS.Rows[0]["IDU_OCs"].ToString();
                systemEntity.ODUCs = dt_SYS.Rows[0]["ODUCs"].ToString();
                systemEntity.SCS = dt_SYS.Rows[0]["SCS"].ToString();
                systemEntity.SCM = dt_SYS.Rows[0]["SCM"].ToString();
                systemEntity.TM = dt_SYS.Rows[0]["TM"].ToString();
                systemEntity.PM = dt_SYS.Rows[0]["PM"].ToString();
                systemEntity.PIC = dt_SYS.Rows[0]["PIC"].ToString();
                systemEntity.MSS = dt_SYS.Rows[0]["MSS"].ToString();
                systemEntity.CFFC = dt_SYS.Rows[0]["CFFC"].ToString();
                systemEntity.HEC = dt_SYS.Rows[0]["HEC"].ToString();
                systemEntity.VCP = dt_SYS.Rows[0]["VCP"].ToString();
                systemEntity.MSSTF = dt_SYS.Rows[0]["MSSTF"].ToString();
                systemEntity.MSF = dt_SYS.Rows[0]["MSF"].ToString();
                systemEntity.Tes = dt_SYS.Rows[0]["Tes"].ToString();
                systemEntity.Tcs = dt_SYS.Rows[0]["Tcs"].ToString();
                systemEntity.PS1 = dt_SYS.Rows[0]["PS1"].ToString();
                systemEntity.PS2 = dt_SYS.Rows[0]["PS2"].ToString();
                systemEntity.PS3 = dt_SYS.Rows[0]["PS3"].ToString();
                // ODUTs is an integer here; the ODU loop casts it to E_SystemModel for tonnage and
                // switches on it for the INV count.
                systemEntity.ODUTs = Convert.ToInt32(dt_SYS.Rows[0]["ODUTs"]);
                systemEntity.IDUCs = dt_SYS.Rows[0]["IDUCs"].ToString();
                systemEntity.ATC = dt_SYS.Rows[0]["ATC"].ToString();
                systemEntity.OTS = dt_SYS.Rows[0]["OTS"].ToString();
                systemEntity.NCs = dt_SYS.Rows[0]["NCs"].ToString();
                systemEntity.SCTC = dt_SYS.Rows[0]["SCTC"].ToString();

                // iTemp sums MHP and iTemp1 sums the derived tons over the ODUs that have data;
                // they become SCT and SCTon at the end. For example, MHP values 10 and 12 give an
                // SCT of 22.
                int iTemp = 0;
                int iTemp1 = 0;
                // The loop walks the first ODU_nums rows of dt_ODU, so dt_ODU must hold at least
                // that many rows, or the index throws into the catch below. Rows from a later
                // frame are skipped by the FrameNo comparison.
                for (int i = 0; i < Convert.ToInt32(dt_ConfigTree.Rows[0]["ODU_nums"]); i++)
                {
                    #region 室外机数据
                    if (Convert.ToInt32(dt_SYS.Rows[0]["FrameNo"]) == Convert.ToInt32(dt_ODU.Rows[0 + i]["FrameNo"]))
                    {
                        var outDoorEntity = new OutDoorEntity();
                        outDoorEntity.ID = Convert.ToInt32(dt_ODU.Rows[0 + i]["ID"]);
                        outDoorEntity.FrameNo = Convert.ToInt32(dt_ODU.Rows[0 + i]["FrameNo"]);
                        outDoorEntity.Date = DateTime.Parse(dt_ODU.Rows[0 + i]["mDateTime"].ToString());
                        outDoorEntity.RefSys_Address = Convert.ToInt32(dt_ODU.Rows[0 + i]["RefSys_Address"]);
                        // ODUTs on each ODU entity is copied from the system row, not read from
                        // ODU_Table.
                        outDoorEntity.ODUTs = dt_SYS.Rows[0]["ODUTs"].ToString();
                        outDoorEntity.Address = Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]);
                        if (dt_ODU.Rows[0]["DataHave"].ToString() == "True")
                        {
                            outDoorEntity.DataHave = true;
                            outDoorEntity.OET = dt_ODU.Rows[0 + i]["OET"].ToString();
                            outDoorEntity.CT = dt_ODU.Rows[0 + i]["CT"].ToString();
                            outDoorEntity.Ele1 = dt_ODU.Rows[0 + i]["Ele1"].ToString();
                            outDoorEntity.Ele2 = dt_ODU.Rows[0 + i]["Ele2"].ToString();
                            outDoorEntity.Ele3 = dt_ODU.Rows[0 + i]["Ele3"].ToString();
                            outDoorEntity.Ele4 = dt_ODU.Rows[0 + i]["Ele4"].ToString();
                            outDoorEntity.Ele5 = dt_ODU.Rows[0 + i]["Ele5"].ToString();
                            outDoorEntity.T71 = dt_ODU.Rows[0 + i]["T71"].ToString();
                            outDoorEntity.T72 = dt_ODU.Rows[0 + i]["T72"].ToString();
                            outDoorEntity.T73 = dt_ODU.Rows[0 + i]["T73"].ToString();
                            outDoorEntity.T74 = dt_ODU.Rows[0 + i]["T74"].ToString();
                            outDoorEntity.T75 = dt_ODU.Rows[0 + i]["T75"].ToString();
                            outDoorEntity.CFT = dt_ODU.Rows[0 + i]["CFT"].ToString();
                            outDoorEntity.TC = dt_ODU.Rows[0 + i]["TC"].ToString();
                            outDoorEntity.TE = dt_ODU.Rows[0 + i]["TE"].ToString();
                            outDoorEntity.HP = dt_ODU.Rows[0 + i]["HP"].ToString();
                            outDoorEntity.LP = dt_ODU.Rows[0 + i]["LP"].ToString();
                            outDoorEntity.MHP = dt_ODU.Rows[0 + i]["MHP"].ToString();
                            outDoorEntity.RER = dt_ODU.Rows[0 + i]["RER"].ToString();
                            outDoorEntity.SPS = dt_ODU.Rows[0 + i]["SPS"].ToString();
                            outDoorEntity.MutSta = dt_ODU.Rows[0 + i]["MutSta"].ToString();
                            outDoorEntity.MSPRO = dt_ODU.Rows[0 + i]["MSPRO"].ToString();
                            outDoorEntity.CPDT = dt_ODU.Rows[0 + i]["CPDT"].ToString();
                            outDoorEntity.NMS = dt_ODU.Rows[0 + i]["NMS"].ToString();
                            outDoorEntity.CODQ = dt_ODU.Rows[0 + i]["CODQ"].ToString();
                            outDoorEntity.UPSta = dt_ODU.Rows[0 + i]["UPSta"].ToString();
                            outDoorEntity.CF1 = dt_ODU.Rows[0 + i]["CF1"].ToString();
                            outDoorEntity.CF2 = dt_ODU.Rows[0 + i]["CF2"].ToString();
                            outDoorEntity.EXV1 = dt_ODU.Rows[0 + i]["EXV1"].ToString();
                            outDoorEntity.EXV2 = dt_ODU.Rows[0 + i]["EXV2"].ToString();
                            outDoorEntity.WSG1 = dt_ODU.Rows[0 + i]["WSG1"].ToString();
                            outDoorEntity.WSG2 = dt_ODU.Rows[0 + i]["WSG2"].ToString();
                            outDoorEntity.SV1 = dt_ODU.Rows[0 + i]["SV1"].ToString();
                            outDoorEntity.SV2 = dt_ODU.Rows[0 + i]["SV2"].ToString();
                            outDoorEntity.SV3 = dt_ODU.Rows[0 + i]["SV3"].ToString();
                            outDoorEntity.SV4 = dt_ODU.Rows[0 + i]["SV4"].ToString();
                            outDoorEntity.SV5 = dt_ODU.Rows[0 + i]["SV5"].ToString();
                            outDoorEntity.SV6 = dt_ODU.Rows[0 + i]["SV6"].ToString();
                            outDoorEntity.SV7 = dt_ODU.Rows[0 + i]["SV7"].ToString();
                            outDoorEntity.SV8 = dt_ODU.Rows[0 + i]["SV8"].ToString();
                            outDoorEntity.ST1Sta = dt_ODU.Rows[0 + i]["ST1Sta"].ToString();
                            outDoorEntity.ST2Sta = dt_ODU.Rows[0 + i]["ST2Sta"].ToString();
                            outDoorEntity.ST3Sta = dt_ODU.Rows[0 + i]["ST3Sta"].ToString();
                            outDoorEntity.SVC = dt_ODU.Rows[0 + i]["SVC"].ToString();
                            outDoorEntity.CRANK1 = dt_ODU.Rows[0 + i]["CRANK1"].ToString();
                            outDoorEntity.CRANK2 = dt_ODU.Rows[0 + i]["CRANK2"].ToString();
                            outDoorEntity.T5 = dt_ODU.Rows[0 + i]["T5"].ToString();
                            outDoorEntity.T6 = dt_ODU.Rows[0 + i]["T6"].ToString();
                            outDoorEntity.T7 = dt_ODU.Rows[0 + i]["T7"].ToString();
                            outDoorEntity.HRHE = dt_ODU.Rows[0 + i]["HRHE"].ToString();
                            outDoorEntity.ODUHave = dt_ODU.Rows[0 + i]["ODUHave"].ToString();
                            outDoorEntity.ONOFF = dt_ODU.Rows[0 + i]["ONOFF"].ToString();
                            outDoorEntity.Fsta = dt_ODU.Rows[0 + i]["Fsta"].ToString();
                            outDoorEntity.FP = dt_ODU.Rows[0 + i]["FP"].ToString();
                            outDoorEntity.SV3a = dt_ODU.Rows[0 + i]["SV3a"].ToString();
                            outDoorEntity.SV3b = dt_ODU.Rows[0 + i]["SV3b"].ToString();
                            outDoorEntity.SV3c = dt_ODU.Rows[0 + i]["SV3c"].ToString();
                            outDoorEntity.SV3d = dt_ODU.Rows[0 + i]["SV3d"].ToString();
                            outDoorEntity.SV3e = dt_ODU.Rows[0 + i]["SV3e"].ToString();
                            outDoorEntity.SVAbility = dt_ODU.Rows[0 + i]["SVAbility"].ToString();
                            #region 混合运转
                            // Each ODU takes the system run mode RM as its ODURunModel. For the
                            // RHS model, CT is also copied into T3A and T3C. The model comes from
                            // the first SYSTEM entry cached by setConfigTree, so an empty SYSTEM
                            // list throws here.
                            outDoorEntity.ODURunModel = systemEntity.RM;
                            if (m_dicSystemAddress["SYSTEM"][0].SystemModelEnum == E_SystemModel.RHS)
                            {
                                outDoorEntity.T3A = outDoorEntity.CT;
                                outDoorEntity.T3C = outDoorEntity.CT;
                            }
                            #endregion
                            // ODUs at addresses divisible by 4 pass their SPS and MutSta up to the
                            // system entity. When several qualify, the last one in row order wins:
                            // 96 followed by 100 leaves 100's values.
                            if (outDoorEntity.Address % 4 == 0)
                            {
                                systemEntity.SPS = outDoorEntity.SPS;
                                systemEntity.MutSta = outDoorEntity.MutSta;
                            }
                            // int.Parse of MHP throws on a blank or non-numeric value, which ends
                            // mapping for the whole frame through the outer catch.
                            int iHpValue = int.Parse(outDoorEntity.MHP);
                            // The tons use the system's ODUTs, cast to E_SystemModel, as the model
                            // name rather than the ODU's own Cmodel.
                            int iTonValue = clsHPToTon.funGetTonProperty(iHpValue, ((E_SystemModel)systemEntity.ODUTs).ToString());
                            outDoorEntity.ODUTon = iTonValue.ToString();
                            iTemp += iHpValue;
                            iTemp1 += iTonValue;
                            //inv数量判断计算
                            if (!(Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) != 96
                                && Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) != 100
                                && Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) != 104
                                && Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) != 108
                                && Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) != 112
                                && Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) != 116
                                && Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) != 120)
                                || Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]) == 124)
                            {
                                // Only header addresses (96 to 124 in steps of 4, as in
                                // setConfigTree) set OutDoor_INV_Count, based on ODUTs. For 1, MHP
                                // above 24 gives 3; otherwise ODUTon 12 to 20 gives 2 and anything
                                // else gives 1. For 2, MHP 14 gives 2 and anything else gives 1.
                                // For 3 the count is 1, and any other value gives 0. For example,
                                // ODUTs 1 with MHP 16 and ODUTon 14 gives 2. The value is global,
                                // so the last header in the frame decides it.
                                int iTemp2 = 0;
                                switch (systemEntity.ODUTs)
                                {
                                    case 1:
                                        if (Convert.ToInt32(outDoorEntity.MHP) <= 24)
                                        {
                                            iTemp2 = (Convert.ToInt32(outDoorEntity.ODUTon) >= 12 && Convert.ToInt32(outDoorEntity.ODUTon) <= 20) ? 2 : 1;
                                        }
                                        else
                                        {
                                            iTemp2 = 3;
                                        }
                                        break;
                                    case 2:
                                        iTemp2 = Convert.ToInt32(outDoorEntity.MHP) == 14 ? 2 : 1;
                                        break;
                                    case 3:
                                        iTemp2 = 1;
                                        break;
                                    default:
                                        iTemp2 = 0;
                                        break;
                                }
                                PubParameterUnit.OutDoor_INV_Count = iTemp2;
                            }
                            // For ODUTs 2, any ODU, header or not, raises the count to 2 when its
                            // MHP is 14 or more, and never lowers it. For example, a header with
                            // MHP 12 sets 1, then a later ODU with MHP 16 lifts it to 2.
                            if (systemEntity.ODUTs == 2)
                            {
                                int iTemp2 = Convert.ToInt32(outDoorEntity.MHP) >= 14 ? 2 : 1;
                                if (PubParameterUnit.OutDoor_INV_Count < iTemp2)
                                    PubParameterUnit.OutDoor_INV_Count = iTemp2;
                            }
                            //3号INV数量，实际风机挡位
                            int iTemp3 = Convert.ToInt32(outDoorEntity.RER);
                            // CF3 is chosen from RER. 33 or less gives "0". 34 to 42 calls
                            // funGetINV3Property with 1, but only while CF1 is below 35. 43 to 148
                            // calls it with 2. Everything else gives "0", including 34 to 42 with
                            // CF1 of 35 or more, and values above 148. For example, RER 40 with
                            // CF1 30 makes the call with 1, while RER 40 with CF1 50 gives "0".
                            if (iTemp3 <= 33)
                                outDoorEntity.CF3 = "0";
                            else if (iTemp3 >= 34 && iTemp3 <= 42 && (Convert.ToInt32(outDoorEntity.CF1) < 35))
                                outDoorEntity.CF3 = clsCF3Find.funGetINV3Property(iTemp3, 1).ToString();
                            else if (iTemp3 >= 43 && iTemp3 <= 148)
                                outDoorEntity.CF3 = clsCF3Find.funGetINV3Property(iTemp3, 2).ToString();
                            else
                                outDoorEntity.CF3 = "0";
                        }
                        else
                        {
                            #region 室外机无数据
                            // Without data only the identifying fields are kept, so the entity
                            // still appears in the list with DataHave false.
                            outDoorEntity.DataHave = false;
                            outDoorEntity.RefSys_Address = Convert.ToInt32(dt_ODU.Rows[0 + i]["RefSys_Address"]);
                            outDoorEntity.ODUTs = dt_SYS.Rows[0]["ODUTs"].ToString();
                            outDoorEntity.Address = Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]);
                            #endregion
                        }
                        listOutDoorEntity.Add(outDoorEntity);
                    }
                    #endregion
                }
                // ftemp accumulates the converted IDHPs values as a float and becomes the system's
                // IDUHp.
                float ftemp = 0f;
                for (int i = 0; i < Convert.ToInt32(dt_ConfigTree.Rows[0]["IDU_nums"]); i++)
                {
                    #region 室内机
                    // As with the ODUs, only the first IDU_nums rows are read, and rows from
                    // another frame are skipped.
                    if (Convert.ToInt32(dt_SYS.Rows[0]["FrameNo"]) == Convert.ToInt32(dt_IDU.Rows[0 + i]["FrameNo"]))
                    {
                        var inDoorEntity = new InDoorEntity();
                        inDoorEntity.ID = Convert.ToInt32(dt_IDU.Rows[0 + i]["ID"]);
                        inDoorEntity.FrameNo = Convert.ToInt32(dt_IDU.Rows[0 + i]["FrameNo"]);
                        inDoorEntity.Date = DateTime.Parse(dt_IDU.Rows[0 + i]["mDateTime"].ToString());
                        inDoorEntity.RefSys_Address = Convert.ToInt32(dt_IDU.Rows[0 + i]["RefSys_Address"]);
                        inDoorEntity.Address = Convert.ToInt32(dt_IDU.Rows[0 + i]["Address"]);
                        if (dt_IDU.Rows[0]["DataHave"].ToString() == "True")
                        {
                            inDoorEntity.DataHave = true;
                            inDoorEntity.RunModel = Convert.ToInt32(dt_IDU.Rows[0 + i]["RunModel"]);
                            inDoorEntity.RunModelForPicture = Convert.ToInt32(dt_IDU.Rows[0 + i]["RunModelForP"]);
                            inDoorEntity.ONOFF = dt_IDU.Rows[0 + i]["ONOFF"].ToString();
                            inDoorEntity.AUTO = dt_IDU.Rows[0 + i]["AUTO"].ToString();
                            inDoorEntity.WSM = dt_IDU.Rows[0 + i]["WSM"].ToString();
                            inDoorEntity.WSP = dt_IDU.Rows[0 + i]["WSP"].ToString();
                            inDoorEntity.T2 = dt_IDU.Rows[0 + i]["T2"].ToString();
                            inDoorEntity.T2A = dt_IDU.Rows[0 + i]["T2A"].ToString();
                            inDoorEntity.T2B = dt_IDU.Rows[0 + i]["T2B"].ToString();
                            inDoorEntity.T1 = dt_IDU.Rows[0 + i]["T1"].ToString();
                            inDoorEntity.RCL = dt_IDU.Rows[0 + i]["RCL"].ToString();
                            inDoorEntity.XYEL = dt_IDU.Rows[0 + i]["XYEL"].ToString();
                            inDoorEntity.ACONL = dt_IDU.Rows[0 + i]["ACONL"].ToString();
                            inDoorEntity.ACOFFL = dt_IDU.Rows[0 + i]["ACOFFL"].ToString();
                            inDoorEntity.RTL = dt_IDU.Rows[0 + i]["RTL"].ToString();
                            inDoorEntity.HTL = dt_IDU.Rows[0 + i]["HTL"].ToString();
                            inDoorEntity.REFL = dt_IDU.Rows[0 + i]["REFL"].ToString();
                            inDoorEntity.HEAL = dt_IDU.Rows[0 + i]["HEAL"].ToString();
                            inDoorEntity.WSL = dt_IDU.Rows[0 + i]["WSL"].ToString();
                            inDoorEntity.SWIL = dt_IDU.Rows[0 + i]["SWIL"].ToString();
                            inDoorEntity.ECOP = dt_IDU.Rows[0 + i]["ECOP"].ToString();
                            inDoorEntity.EAH = dt_IDU.Rows[0 + i]["EAH"].ToString();
                            inDoorEntity.UDS = dt_IDU.Rows[0 + i]["UDS"].ToString();
                            inDoorEntity.LRS = dt_IDU.Rows[0 + i]["LRS"].ToString();
                            inDoorEntity.WPP = dt_IDU.Rows[0 + i]["WPP"].ToString();
                            inDoorEntity.CS = dt_IDU.Rows[0 + i]["CS"].ToString();
                            inDoorEntity.VIP = dt_IDU.Rows[0 + i]["VIP"].ToString();
                            inDoorEntity.MOP = dt_IDU.Rows[0 + i]["MOP"].ToString();
                            inDoorEntity.WYF = dt_IDU.Rows[0 + i]["WYF"].ToString();
                            inDoorEntity.DV = dt_IDU.Rows[0 + i]["DV"].ToString();
                            inDoorEntity.TMs = dt_IDU.Rows[0 + i]["TMs"].ToString();
                            inDoorEntity.AE = dt_IDU.Rows[0 + i]["AE"].ToString();
                            inDoorEntity.MC = dt_IDU.Rows[0 + i]["MC"].ToString();
                            inDoorEntity.ATSF = dt_IDU.Rows[0 + i]["ATSF"].ToString();
                            inDoorEntity.WGL = dt_IDU.Rows[0 + i]["WGL"].ToString();
                            inDoorEntity.DSPRT = dt_IDU.Rows[0 + i]["DSPRT"].ToString();
                            inDoorEntity.DSPHT = dt_IDU.Rows[0 + i]["DSPHT"].ToString();
                            inDoorEntity.ReqCap = dt_IDU.Rows[0 + i]["REQCAP"].ToString();
                            inDoorEntity.RLTLL = dt_IDU.Rows[0 + i]["RLTLL"].ToString();
                            inDoorEntity.HLTUL = dt_IDU.Rows[0 + i]["HLTUL"].ToString();
                            inDoorEntity.SHDI = dt_IDU.Rows[0 + i]["SHDI"].ToString();
                            inDoorEntity.GAFI = dt_IDU.Rows[0 + i]["GAFI"].ToString();
                            inDoorEntity.MAXA = dt_IDU.Rows[0 + i]["MAXA"].ToString();
                            inDoorEntity.MSF = dt_IDU.Rows[0 + i]["MSF"].ToString();
                            inDoorEntity.HF = dt_IDU.Rows[0 + i]["HF"].ToString();
                            inDoorEntity.ODUFI = dt_IDU.Rows[0 + i]["ODUFI"].ToString();
                            inDoorEntity.ODUG = dt_IDU.Rows[0 + i]["ODUG"].ToString();
                            inDoorEntity.WCG = dt_IDU.Rows[0 + i]["WCG"].ToString();
                            inDoorEntity.IDUTypes = Convert.ToInt32(dt_IDU.Rows[0 + i]["IDUTypes"]);
                            inDoorEntity.EXV = dt_IDU.Rows[0 + i]["EXV"].ToString();
                            inDoorEntity.FP = dt_IDU.Rows[0 + i]["FP"].ToString();
                            // IDHPs is stored as converted by p_funGetIDUHpKBtuByUnit rather than
                            // as read, and the same converted value is added to ftemp.
                            int iHpValue = int.Parse(dt_IDU.Rows[0 + i]["IDHPs"].ToString());
                            inDoorEntity.IDHPs = PubMethodUnit.p_funGetIDUHpKBtuByUnit(iHpValue).ToString();
                            ftemp += PubMethodUnit.p_funGetIDUHpKBtuByUnit(iHpValue);
                            if (dt_IDU.Rows[0 + i]["RunModel"] == null || dt_IDU.Rows[0 + i]["RunModel"] == (object)"")
                                inDoorEntity.DataHave = false;
                            else
                                inDoorEntity.DataHave = true;
                        }
                        else
                        {
                            inDoorEntity.DataHave = false;
                        }
                        listInDoorEntity.Add(inDoorEntity);
                    }
                    #endregion
                }
                systemEntity.IDUHp = ftemp.ToString();
                // With iSms set, the first MS_have rows of dt_MS are mapped without a FrameNo
                // check. Otherwise an empty MS list is added here, so the UI still receives an MS
                // key.
                if (iSms)
                {
                    for (int i = 0; i < Convert.ToInt32(dt_ConfigTree.Rows[0]["MS_have"]); i++)
                    {
                        #region 模拟器
                        var MSEntity = new MSEntity();
                        // DataHave starts as iSms, and the row's DataHave column then decides the
                        // final value.
                        MSEntity.DataHave = iSms;
                        MSEntity.ID = Convert.ToInt32(dt_MS.Rows[0 + i]["ID"]);
                        MSEntity.FrameNo = Convert.ToInt32(dt_MS.Rows[0 + i]["FrameNo"]);
                        MSEntity.Date = DateTime.Parse(dt_MS.Rows[0 + i]["mDateTime"].ToString());
                        MSEntity.RefSys_Address = Convert.ToInt32(dt_MS.Rows[0 + i]["RefSys_Address"]);
                        MSEntity.Address = Convert.ToInt32(dt_MS.Rows[0 + i]["Address"]);
                        if (dt_MS.Rows[0]["DataHave"].ToString() == "True")
                        {
                            MSEntity.DataHave = true;
                            MSEntity.MHP1 = dt_MS.Rows[0 + i]["MHP1"].ToString();
                            MSEntity.MHP2 = dt_MS.Rows[0 + i]["MHP2"].ToString();
                            MSEntity.MLP2 = dt_MS.Rows[0 + i]["MLP2"].ToString();
                            MSEntity.MTM1 = dt_MS.Rows[0 + i]["MTM1"].ToString();
                            MSEntity.MTM2 = dt_MS.Rows[0 + i]["MTM2"].ToString();
                            MSEntity.MTM3 = dt_MS.Rows[0 + i]["MTM3"].ToString();
                            MSEntity.MEXV = dt_MS.Rows[0 + i]["MEXV"].ToString();
                            MSEntity.MSVP = dt_MS.Rows[0 + i]["MSVP"].ToString();
                            MSEntity.MSVMC = dt_MS.Rows[0 + i]["MSVMC"].ToString();
                            MSEntity.MSVME = dt_MS.Rows[0 + i]["MSVME"].ToString();
                            MSEntity.DSCO = dt_MS.Rows[0 + i]["DSCO"].ToString();
                            MSEntity.Tps1 = dt_MS.Rows[0 + i]["Tps1"].ToString();
                            MSEntity.Tps2 = dt_MS.Rows[0 + i]["Tps2"].ToString();
                            MSEntity.Tps3 = dt_MS.Rows[0 + i]["Tps3"].ToString();
                        }
                        else
                            MSEntity.DataHave = false;
                        listMSEntity.Add(MSEntity);
                        #endregion
                    }
                }
                else
                {
                    dic.Add("MS", listMSEntity);
                }
                LogUnit.Logs.LogInfo("dt_SYS.Rows[0][FrameNo]--------------------------" + dt_SYS.Rows[0]["FrameNo"].ToString());
                // SCT and SCTon are written only after the ODU loop, so they hold the full sums.
                systemEntity.SCT = iTemp.ToString();
                systemEntity.SCTon = iTemp1.ToString();
                listSystemEntity.Add(systemEntity);
                dic.Add("SYSTEM", listSystemEntity);
                dic.Add("ODU", listOutDoorEntity);
                dic.Add("IDU", listInDoorEntity);
                // When iSms is set but MS_have is 0, the list stays empty and no MS key is added
                // at all. Because the other branch adds MS only when iSms is off, the key is never
                // added twice.
                if (listMSEntity.Count != 0)
                {
                    dic.Add("MS", listMSEntity);
                }
                iResult = true;
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("3803", ex);
            }
            // The dictionary is queued in every case. After an exception it may be empty, or hold
            // only the empty MS list.
            PubMethodUnit.SetUIDataQueue(dic);
            return iResult;
        }

        /// <summary>
        /// Returns the entity lists for intFramNo instead of queuing them. It always reloads
        /// through GetDB, which replaces the shared tables. It maps the same columns as
        /// InsertQuery, but without the DataHave branches and without the RHS, INV count and CF3
        /// steps, and its MS entities leave out the Tps fields. Returns null when loading or any
        /// conversion fails.
        /// </summary>
        public static Dictionary<string, object> funGetDataByFramNo(int intFramNo)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            List<SystemEntity> listSys = new List<SystemEntity>();
            List<OutDoorEntity> listODU = new List<OutDoorEntity>();
            List<InDoorEntity> listIDU = new List<InDoorEntity>();
            List<MSEntity> listMS = new List<MSEntity>();

            #region 查询数据信息
            try
            {
                if (!GetDB(intFramNo))
                    return null;
            }
            catch (Exception exception)
            {
                LogUnit.Logs.LogInfo("3803", exception);
                return null;
            }
            #endregion

            try
            {
                var systemEntity = new SystemEntity();
                systemEntity.ID = Convert.ToInt32(dt_SYS.Rows[0]["ID"]);
                systemEntity.FrameNo = Convert.ToInt32(dt_SYS.Rows[0]["FrameNo"]);
                systemEntity.Date = DateTime.Parse(dt_SYS.Rows[0]["mDateTime"].ToString());
                systemEntity.Address = Convert.ToInt32(dt_SYS.Rows[0]["Address"]);
                systemEntity.T2Ave = dt_SYS.Rows[0]["T2Ave"].ToString();
                systemEntity.T2BAve = dt_SYS.Rows[0]["T2BAve"].ToString();
                systemEntity.T2AAve = dt_SYS.Rows[0]["T2AAve"].ToString();
                systemEntity.TSH = Convert.ToInt32(dt_SYS.Rows[0]["TSH"]);
                systemEntity.RM = Convert.ToInt32(dt_SYS.Rows[0]["RM"]);
                systemEntity.Defrosting = Convert.ToInt32(dt_SYS.Rows[0]["Defrosting"]);
                systemEntity.RO = Convert.ToInt32(dt_SYS.Rows[0]["RO"]);
                systemEntity.Preheat1 = Convert.ToInt32(dt_SYS.Rows[0]["Preheat1"]);
                systemEntity.Preheat2 = Convert.ToInt32(dt_SYS.Rows[0]["Preheat2"]);
                systemEntity.Preheat = (systemEntity.Preheat1 == 1 || systemEntity.Preheat2 == 1) ? 1 : 0;
                systemEntity.SODUFP = Convert.ToInt32(dt_SYS.Rows[0]["SODUFP"]);
                systemEntity.EOP = Convert.ToInt32(dt_SYS.Rows[0]["EOP"]);
                systemEntity.RefDub = Convert.ToInt32(dt_SYS.Rows[0]["RefDub"]);
                systemEntity.HeaDub = Convert.ToInt32(dt_SYS.Rows[0]["HeaDub"]);
                systemEntity.SHDI = Convert.ToInt32(dt_SYS.Rows[0]["SHDI"]);
                systemEntity.ResOP = dt_SYS.Rows[0]["ResOP"].ToString();
                systemEntity.OTR = dt_SYS.Rows[0]["OTR"].ToString();
                systemEntity.OW = dt_SYS.Rows[0]["OW"].ToString();
                systemEntity.SCNODU = dt_SYS.Rows[0]["SCNODU"].ToString();
                systemEntity.TPHSN = dt_SYS.Rows[0]["TPHSN"].ToString();
                systemEntity.MEE = dt_SYS.Rows[0]["MEE"].ToString();
                systemEntity.HPS1 = dt_SYS.Rows[0]["HPS1"].ToString();
                systemEntity.LPS1 = dt_SYS.Rows[0]["LPS1"].ToString();
                systemEntity.HPS2 = dt_SYS.Rows[0]["HPS2"].ToString();
                systemEntity.LPS2 = dt_SYS.Rows[0]["LPS2"].ToString();
                systemEntity.T4 = dt_SYS.Rows[0]["T4"].ToString();
                systemEntity.IDU_OCs = dt_SYS.Rows[0]["IDU_OCs"].ToString();
                systemEntity.ODUCs = dt_SYS.Rows[0]["ODUCs"].ToString();
                systemEntity.SCS = dt_SYS.Rows[0]["SCS"].ToString();
                systemEntity.SCM = dt_SYS.Rows[0]["SCM"].ToString();
                systemEntity.TM = dt_SYS.Rows[0]["TM"].ToString();
                systemEntity.PM = dt_SYS.Rows[0]["PM"].ToString();
                systemEntity.PIC = dt_SYS.Rows[0]["PIC"].ToString();
                systemEntity.MSS = dt_SYS.Rows[0]["MSS"].ToString();
                systemEntity.CFFC = dt_SYS.Rows[0]["CFFC"].ToString();
                systemEntity.HEC = dt_SYS.Rows[0]["HEC"].ToString();
                systemEntity.VCP = dt_SYS.Rows[0]["VCP"].ToString();
                systemEntity.MSSTF = dt_SYS.Rows[0]["MSSTF"].ToString();
                systemEntity.MSF = dt_SYS.Rows[0]["MSF"].ToString();
                systemEntity.Tes = dt_SYS.Rows[0]["Tes"].ToString();
                systemEntity.Tcs = dt_SYS.Rows[0]["Tcs"].ToString();
                systemEntity.PS1 = dt_SYS.Rows[0]["PS1"].ToString();
                systemEntity.PS2 = dt_SYS.Rows[0]["PS2"].ToString();
                systemEntity.PS3 = dt_SYS.Rows[0]["PS3"].ToString();
                systemEntity.ODUTs = Convert.ToInt32(dt_SYS.Rows[0]["ODUTs"]);
                systemEntity.IDUCs = dt_SYS.Rows[0]["IDUCs"].ToString();
                systemEntity.ATC = dt_SYS.Rows[0]["ATC"].ToString();
                systemEntity.OTS = dt_SYS.Rows[0]["OTS"].ToString();
                systemEntity.NCs = dt_SYS.Rows[0]["NCs"].ToString();
                systemEntity.SCTC = dt_SYS.Rows[0]["SCTC"].ToString();

                int iTemp = 0;
                int iTemp1 = 0;
                // Follows the same rules as InsertQuery: the first ODU_nums rows are read, other
                // frames are skipped, and MHP and tons are summed into SCT and SCTon.
                for (int i = 0; i < Convert.ToInt32(dt_ConfigTree.Rows[0]["ODU_nums"]); i++)
                {
                    #region 室外机数据
                    if (Convert.ToInt32(dt_SYS.Rows[0]["FrameNo"]) == Convert.ToInt32(dt_ODU.Rows[0 + i]["FrameNo"]))
                    {
                        var outDoorEntity = new OutDoorEntity();
                        outDoorEntity.ID = Convert.ToInt32(dt_ODU.Rows[0 + i]["ID"]);
                        outDoorEntity.FrameNo = Convert.ToInt32(dt_ODU.Rows[0 + i]["FrameNo"]);
                        outDoorEntity.Date = DateTime.Parse(dt_ODU.Rows[0 + i]["mDateTime"].ToString());
                        outDoorEntity.RefSys_Address = Convert.ToInt32(dt_ODU.Rows[0 + i]["RefSys_Address"]);
                        outDoorEntity.ODUTs = dt_SYS.Rows[0]["ODUTs"].ToString();
                        outDoorEntity.Address = Convert.ToInt32(dt_ODU.Rows[0 + i]["Address"]);
                        outDoorEntity.OET = dt_ODU.Rows[0 + i]["OET"].ToString();
                        outDoorEntity.CT = dt_ODU.Rows[0 + i]["CT"].ToString();
                        outDoorEntity.Ele1 = dt_ODU.Rows[0 + i]["Ele1"].ToString();
                        outDoorEntity.Ele2 = dt_ODU.Rows[0 + i]["Ele2"].ToString();
                        outDoorEntity.Ele3 = dt_ODU.Rows[0 + i]["Ele3"].ToString();
                        outDoorEntity.Ele4 = dt_ODU.Rows[0 + i]["Ele4"].ToString();
                        outDoorEntity.Ele5 = dt_ODU.Rows[0 + i]["Ele5"].ToString();
                        outDoorEntity.T71 = dt_ODU.Rows[0 + i]["T71"].ToString();
                        outDoorEntity.T72 = dt_ODU.Rows[0 + i]["T72"].ToString();
                        outDoorEntity.T73 = dt_ODU.Rows[0 + i]["T73"].ToString();
                        outDoorEntity.T74 = dt_ODU.Rows[0 + i]["T74"].ToString();
                        outDoorEntity.T75 = dt_ODU.Rows[0 + i]["T75"].ToString();
                        outDoorEntity.CFT = dt_ODU.Rows[0 + i]["CFT"].ToString();
                        outDoorEntity.TC = dt_ODU.Rows[0 + i]["TC"].ToString();
                        outDoorEntity.TE = dt_ODU.Rows[0 + i]["TE"].ToString();
                        outDoorEntity.HP = dt_ODU.Rows[0 + i]["HP"].ToString();
                        outDoorEntity.LP = dt_ODU.Rows[0 + i]["LP"].ToString();
                        outDoorEntity.MHP = dt_ODU.Rows[0 + i]["MHP"].ToString();
                        outDoorEntity.RER = dt_ODU.Rows[0 + i]["RER"].ToString();
                        outDoorEntity.SPS = dt_ODU.Rows[0 + i]["SPS"].ToString();
                        outDoorEntity.MutSta = dt_ODU.Rows[0 + i]["MutSta"].ToString();
                        outDoorEntity.MSPRO = dt_ODU.Rows[0 + i]["MSPRO"].ToString();
                        outDoorEntity.CPDT = dt_ODU.Rows[0 + i]["CPDT"].ToString();
                        outDoorEntity.NMS = dt_ODU.Rows[0 + i]["NMS"].ToString();
                        outDoorEntity.CODQ = dt_ODU.Rows[0 + i]["CODQ"].ToString();
                        outDoorEntity.UPSta = dt_ODU.Rows[0 + i]["UPSta"].ToString();
                        outDoorEntity.CF1 = dt_ODU.Rows[0 + i]["CF1"].ToString();
                        outDoorEntity.CF2 = dt_ODU.Rows[0 + i]["CF2"].ToString();
                        outDoorEntity.EXV1 = dt_ODU.Rows[0 + i]["EXV1"].ToString();
                        outDoorEntity.EXV2 = dt_ODU.Rows[0 + i]["EXV2"].ToString();
                        outDoorEntity.WSG1 = dt_ODU.Rows[0 + i]["WSG1"].ToString();
                        outDoorEntity.WSG2 = dt_ODU.Rows[0 + i]["WSG2"].ToString();
                        outDoorEntity.SV1 = dt_ODU.Rows[0 + i]["SV1"].ToString();
                        outDoorEntity.SV2 = dt_ODU.Rows[0 + i]["SV2"].ToString();
                        outDoorEntity.SV3 = dt_ODU.Rows[0 + i]["SV3"].ToString();
                        outDoorEntity.SV4 = dt_ODU.Rows[0 + i]["SV4"].ToString();
                        outDoorEntity.SV5 = dt_ODU.Rows[0 + i]["SV5"].ToString();
                        outDoorEntity.SV6 = dt_ODU.Rows[0 + i]["SV6"].ToString();
                        outDoorEntity.SV7 = dt_ODU.Rows[0 + i]["SV7"].ToString();
                        outDoorEntity.SV8 = dt_ODU.Rows[0 + i]["SV8"].ToString();
                        outDoorEntity.ST1Sta = dt_ODU.Rows[0 + i]["ST1Sta"].ToString();
                        outDoorEntity.ST2Sta = dt_ODU.Rows[0 + i]["ST2Sta"].ToString();
                        outDoorEntity.ST3Sta = dt_ODU.Rows[0 + i]["ST3Sta"].ToString();
                        outDoorEntity.SVC = dt_ODU.Rows[0 + i]["SVC"].ToString();
                        outDoorEntity.CRANK1 = dt_ODU.Rows[0 + i]["CRANK1"].ToString();
                        outDoorEntity.CRANK2 = dt_ODU.Rows[0 + i]["CRANK2"].ToString();
                        outDoorEntity.T5 = dt_ODU.Rows[0 + i]["T5"].ToString();
                        outDoorEntity.T6 = dt_ODU.Rows[0 + i]["T6"].ToString();
                        outDoorEntity.T7 = dt_ODU.Rows[0 + i]["T7"].ToString();
                        outDoorEntity.HRHE = dt_ODU.Rows[0 + i]["HRHE"].ToString();
                        outDoorEntity.ODUHave = dt_ODU.Rows[0 + i]["ODUHave"].ToString();
                        outDoorEntity.ONOFF = dt_ODU.Rows[0 + i]["ONOFF"].ToString();
                        outDoorEntity.Fsta = dt_ODU.Rows[0 + i]["Fsta"].ToString();
                        outDoorEntity.FP = dt_ODU.Rows[0 + i]["FP"].ToString();
                        outDoorEntity.SV3a = dt_ODU.Rows[0 + i]["SV3a"].ToString();
                        outDoorEntity.SV3b = dt_ODU.Rows[0 + i]["SV3b"].ToString();
                        outDoorEntity.SV3c = dt_ODU.Rows[0 + i]["SV3c"].ToString();
                        outDoorEntity.SV3d = dt_ODU.Rows[0 + i]["SV3d"].ToString();
                        outDoorEntity.SV3e = dt_ODU.Rows[0 + i]["SV3e"].ToString();
                        outDoorEntity.SVAbility = dt_ODU.Rows[0 + i]["SVAbility"].ToString();
                        // As in InsertQuery, the last ODU at an address divisible by 4 supplies
                        // the system's SPS and MutSta.
                        if (outDoorEntity.Address % 4 == 0)
                        {
                            systemEntity.SPS = outDoorEntity.SPS;
                            systemEntity.MutSta = outDoorEntity.MutSta;
                        }
                        int iHpValue = int.Parse(outDoorEntity.MHP);
                        int iTonValue = clsHPToTon.funGetTonProperty(iHpValue, ((E_SystemModel)systemEntity.ODUTs).ToString());
                        outDoorEntity.ODUTon = iTonValue.ToString();
                        iTemp += iHpValue;
                        iTemp1 += iTonValue;

                        listODU.Add(outDoorEntity);
                    }
                    #endregion
                }
                float ftemp = 0f;
                for (int i = 0; i < Convert.ToInt32(dt_ConfigTree.Rows[0]["IDU_nums"]); i++)
                {
                    #region 室内机
                    if (Convert.ToInt32(dt_SYS.Rows[0]["FrameNo"]) == Convert.ToInt32(dt_IDU.Rows[0 + i]["FrameNo"]))
                    {
                        var inDoorEntity = new InDoorEntity();
                        inDoorEntity.ID = Convert.ToInt32(dt_IDU.Rows[0 + i]["ID"]);
                        inDoorEntity.FrameNo = Convert.ToInt32(dt_IDU.Rows[0 + i]["FrameNo"]);
                        inDoorEntity.Date = DateTime.Parse(dt_IDU.Rows[0 + i]["mDateTime"].ToString());
                        inDoorEntity.RefSys_Address = Convert.ToInt32(dt_IDU.Rows[0 + i]["RefSys_Address"]);
                        inDoorEntity.Address = Convert.ToInt32(dt_IDU.Rows[0 + i]["Address"]);
                        // RunModel is converted directly here, so a blank cell that cannot be
                        // converted throws and the method returns null.
                        inDoorEntity.RunModel = Convert.ToInt32(dt_IDU.Rows[0 + i]["RunModel"]);
                        inDoorEntity.RunModelForPicture = Convert.ToInt32(dt_IDU.Rows[0 + i]["RunModelForP"]);
                        inDoorEntity.ONOFF = dt_IDU.Rows[0 + i]["ONOFF"].ToString();
                        inDoorEntity.AUTO = dt_IDU.Rows[0 + i]["AUTO"].ToString();
                        inDoorEntity.WSM = dt_IDU.Rows[0 + i]["WSM"].ToString();
                        inDoorEntity.WSP = dt_IDU.Rows[0 + i]["WSP"].ToString();
                        inDoorEntity.T2 = dt_IDU.Rows[0 + i]["T2"].ToString();
                        inDoorEntity.T2A = dt_IDU.Rows[0 + i]["T2A"].ToString();
                        inDoorEntity.T2B = dt_IDU.Rows[0 + i]["T2B"].ToString();
                        inDoorEntity.T1 = dt_IDU.Rows[0 + i]["T1"].ToString();
                        inDoorEntity.RCL = dt_IDU.Rows[0 + i]["RCL"].ToString();
                        inDoorEntity.XYEL = dt_IDU.Rows[0 + i]["XYEL"].ToString();
                        inDoorEntity.ACONL = dt_IDU.Rows[0 + i]["ACONL"].ToString();
                        inDoorEntity.ACOFFL = dt_IDU.Rows[0 + i]["ACOFFL"].ToString();
                        inDoorEntity.RTL = dt_IDU.Rows[0 + i]["RTL"].ToString();
                        inDoorEntity.HTL = dt_IDU.Rows[0 + i]["HTL"].ToString();
                        inDoorEntity.REFL = dt_IDU.Rows[0 + i]["REFL"].ToString();
                        inDoorEntity.HEAL = dt_IDU.Rows[0 + i]["HEAL"].ToString();
                        inDoorEntity.WSL = dt_IDU.Rows[0 + i]["WSL"].ToString();
                        inDoorEntity.SWIL = dt_IDU.Rows[0 + i]["SWIL"].ToString();
                        inDoorEntity.ECOP = dt_IDU.Rows[0 + i]["ECOP"].ToString();
                        inDoorEntity.EAH = dt_IDU.Rows[0 + i]["EAH"].ToString();
                        inDoorEntity.UDS = dt_IDU.Rows[0 + i]["UDS"].ToString();
                        inDoorEntity.LRS = dt_IDU.Rows[0 + i]["LRS"].ToString();
                        inDoorEntity.WPP = dt_IDU.Rows[0 + i]["WPP"].ToString();
                        inDoorEntity.CS = dt_IDU.Rows[0 + i]["CS"].ToString();
                        inDoorEntity.VIP = dt_IDU.Rows[0 + i]["VIP"].ToString();
                        inDoorEntity.MOP = dt_IDU.Rows[0 + i]["MOP"].ToString();
                        inDoorEntity.WYF = dt_IDU.Rows[0 + i]["WYF"].ToString();
                        inDoorEntity.DV = dt_IDU.Rows[0 + i]["DV"].ToString();
                        inDoorEntity.TMs = dt_IDU.Rows[0 + i]["TMs"].ToString();
                        inDoorEntity.AE = dt_IDU.Rows[0 + i]["AE"].ToString();
                        inDoorEntity.MC = dt_IDU.Rows[0 + i]["MC"].ToString();
                        inDoorEntity.ATSF = dt_IDU.Rows[0 + i]["ATSF"].ToString();
                        inDoorEntity.WGL = dt_IDU.Rows[0 + i]["WGL"].ToString();
                        inDoorEntity.DSPRT = dt_IDU.Rows[0 + i]["DSPRT"].ToString();
                        inDoorEntity.DSPHT = dt_IDU.Rows[0 + i]["DSPHT"].ToString();
                        inDoorEntity.ReqCap = dt_IDU.Rows[0 + i]["REQCAP"].ToString();
                        inDoorEntity.RLTLL = dt_IDU.Rows[0 + i]["RLTLL"].ToString();
                        inDoorEntity.HLTUL = dt_IDU.Rows[0 + i]["HLTUL"].ToString();
                        inDoorEntity.SHDI = dt_IDU.Rows[0 + i]["SHDI"].ToString();
                        inDoorEntity.GAFI = dt_IDU.Rows[0 + i]["GAFI"].ToString();
                        inDoorEntity.MAXA = dt_IDU.Rows[0 + i]["MAXA"].ToString();
                        inDoorEntity.MSF = dt_IDU.Rows[0 + i]["MSF"].ToString();
                        inDoorEntity.HF = dt_IDU.Rows[0 + i]["HF"].ToString();
                        inDoorEntity.ODUFI = dt_IDU.Rows[0 + i]["ODUFI"].ToString();
                        inDoorEntity.ODUG = dt_IDU.Rows[0 + i]["ODUG"].ToString();
                        inDoorEntity.WCG = dt_IDU.Rows[0 + i]["WCG"].ToString();
                        inDoorEntity.IDUTypes = Convert.ToInt32(dt_IDU.Rows[0 + i]["IDUTypes"]);
                        inDoorEntity.EXV = dt_IDU.Rows[0 + i]["EXV"].ToString();
                        inDoorEntity.FP = dt_IDU.Rows[0 + i]["FP"].ToString();
                        int iHpValue = int.Parse(dt_IDU.Rows[0 + i]["IDHPs"].ToString());
                        inDoorEntity.IDHPs = PubMethodUnit.p_funGetIDUHpKBtuByUnit(iHpValue).ToString();
                        ftemp += PubMethodUnit.p_funGetIDUHpKBtuByUnit(iHpValue);
                        if (dt_IDU.Rows[0 + i]["RunModel"] == null || dt_IDU.Rows[0 + i]["RunModel"] == (object)"")
                            inDoorEntity.DataHave = false;
                        else
                            inDoorEntity.DataHave = true;
                        listIDU.Add(inDoorEntity);
                    }
                    #endregion
                }
                systemEntity.IDUHp = ftemp.ToString();
                // MS handling is the same as in InsertQuery: an empty MS list when iSms is off,
                // and no MS key when iSms is on but MS_have is 0.
                if (iSms)
                {
                    for (int i = 0; i < Convert.ToInt32(dt_ConfigTree.Rows[0]["MS_have"]); i++)
                    {
                        #region 模拟器
                        var MSEntity = new MSEntity();
                        MSEntity.DataHave = iSms;
                        MSEntity.ID = Convert.ToInt32(dt_MS.Rows[0 + i]["ID"]);
                        MSEntity.FrameNo = Convert.ToInt32(dt_MS.Rows[0 + i]["FrameNo"]);
                        MSEntity.Date = DateTime.Parse(dt_MS.Rows[0 + i]["mDateTime"].ToString());
                        MSEntity.RefSys_Address = Convert.ToInt32(dt_MS.Rows[0 + i]["RefSys_Address"]);
                        MSEntity.Address = Convert.ToInt32(dt_MS.Rows[0 + i]["Address"]);
                        MSEntity.MHP1 = dt_MS.Rows[0 + i]["MHP1"].ToString();
                        MSEntity.MHP2 = dt_MS.Rows[0 + i]["MHP2"].ToString();
                        MSEntity.MLP2 = dt_MS.Rows[0 + i]["MLP2"].ToString();
                        MSEntity.MTM1 = dt_MS.Rows[0 + i]["MTM1"].ToString();
                        MSEntity.MTM2 = dt_MS.Rows[0 + i]["MTM2"].ToString();
                        MSEntity.MTM3 = dt_MS.Rows[0 + i]["MTM3"].ToString();
                        MSEntity.MEXV = dt_MS.Rows[0 + i]["MEXV"].ToString();
                        MSEntity.MSVP = dt_MS.Rows[0 + i]["MSVP"].ToString();
                        MSEntity.MSVMC = dt_MS.Rows[0 + i]["MSVMC"].ToString();
                        MSEntity.MSVME = dt_MS.Rows[0 + i]["MSVME"].ToString();
                        MSEntity.DSCO = dt_MS.Rows[0 + i]["DSCO"].ToString();
                        listMS.Add(MSEntity);
                        #endregion
                    }
                }
                else
                {
                    result.Add("MS", listMS);
                }
                systemEntity.SCT = iTemp.ToString();
                systemEntity.SCTon = iTemp1.ToString();
                listSys.Add(systemEntity);
                result.Add("SYSTEM", listSys);
                result.Add("ODU", listODU);
                result.Add("IDU", listIDU);
                if (listMS.Count != 0)
                {
                    result.Add("MS", listMS);
                }
                return result;
            }
            catch (Exception exception)
            {
                LogUnit.Logs.LogInfo("3803", exception);
                return null;
            }
        }

        /// <summary>
        /// Runs the caller's SQL unchanged through QueryRecConn and returns the resulting table;
        /// the caller supplies the full statement.
        /// </summary>
        public static DataTable funGetAllplotPoint(string strSqlQuery)
        {
            return DBMethod.QueryRecConn(strSqlQuery);
        }

        /// <summary>
        /// Passes DBMethod.dbClose's result straight through.
        /// </summary>
        public static bool dbClose()
        {
            if (DBMethod.dbClose())
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
