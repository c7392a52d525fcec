/*
 * Exports up to three DataTables (outdoor, system and ms) to timestamped CSV or Excel files in a
 * chosen folder, doing the work on a thread-pool thread and showing a localized message when it
 * ends. exportFileDele stores the tables, format and folder in static fields, then starts
 * exportFileMain through the delegate's BeginInvoke. exportFileMain reads those statics and calls
 * exTOcsv or exTOexcel once for each non-empty table. DeleComplete receives the "True"/"False"
 * result, or the exception, and picks the message. The statics are shared by all instances, so
 * they must be set before BeginInvoke, and a later call replaces what a running export reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;
using Model.Enum;
using CommonUnit.ControlUnit.Language;
using CommonUnit;
namespace BLL
{
    /// <summary>
    /// 功能描述：导出文件服务类
    /// </summary>
    public class ExportServer
    {
        /// <summary>
        /// Mono没有OLE DB：连接的构造抛出后，未构造完的对象在终结时再抛出并结束进程，故在建连接前抛出，导出失败
        /// </summary>
        internal static void subCheckOleDb()
        {
            // Mono.Runtime is a type that only the Mono runtime defines, so a non-null result
            // means the process runs on Mono. The exception is raised before any OleDbConnection
            // exists, and the outer catch in exTOexcel turns it into a false result.
            if (Type.GetType("Mono.Runtime") != null)
                throw new NotSupportedException("Jet OLE DB needs Windows");
        }

        /// <summary>
        /// exTOcsv and exTOexcel use _lopen as a probe on an existing export file. If the file
        /// cannot be opened for read/write, the call returns HFILE_ERROR and the file is left in
        /// place instead of being deleted.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        /// <summary>
        /// Releases the probe handle right after the check, so the probe itself does not keep the
        /// file open during the delete that follows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// Failure value of _lopen, compared against each probe result.
        /// </summary>
        public readonly IntPtr HFILE_ERROR = new IntPtr(-1);
        /// <summary>
        /// OF_READWRITE combined with OF_SHARE_DENY_NONE asks for write access while letting others
        /// share the file. The probe therefore fails when the file cannot be opened for writing,
        /// for example while another program holds it exclusively.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        //导出文件的路径
        public static string G_EXPath;
        //定义导出文件的格式
        //csv
        //excel
        public static string G_EXformatCSV;
        public static string G_EXformatEXCEL;
        //ODUXDLTable的表
        public static string ODUXDLTable = @"CREATE TABLE ExportXDLODU_Table([ID] INTEGER
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT                                              
                                                , Type   VARCHAR(10)
                                                , TotalTon   VARCHAR(10)
                                                , ODUDemand   VARCHAR(10)
                                                , Onoff   VARCHAR(10)
                                                , ErrorCode   VARCHAR(10)
                                                , Mode   VARCHAR(10)
                                                , T4   VARCHAR(10)
                                                , HP   VARCHAR(10)
                                                , INQty   VARCHAR(10)
                                                , INV1RPS   VARCHAR(10)
                                                , Current1   VARCHAR(10)
                                                , CRANK1   VARCHAR(10)
                                                , Fan1   VARCHAR(10)
                                                , Fan2   VARCHAR(10)
                                                , Tc   VARCHAR(10)
                                                , T5   VARCHAR(10)
                                                , Tf   VARCHAR(10)
                                                , T3   VARCHAR(10)
                                                , EXV1   VARCHAR(10)
                                                , SV4   VARCHAR(10)
                                                , SV5   VARCHAR(10)
                                                , SV6   VARCHAR(10)
                                                , ST1   VARCHAR(10)                                               
                                                )";
        //ODURHSTable
        public static string ODURHSTable = @"CREATE TABLE ExportRHSODU_Table([ID] INTEGER 
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , Type   VARCHAR(10)
                                                , TotalTon   VARCHAR(10)
                                                , ODUDemand   VARCHAR(10)
                                                , Onoff   VARCHAR(10)
                                                , ErrorCode   VARCHAR(10)
                                                , Mode   VARCHAR(10)
                                                , NightSilent   VARCHAR(10)
                                                , Modechangesignal   VARCHAR(10)
                                                , PI   VARCHAR(10)
                                                , T4   VARCHAR(10)
                                                , HP   VARCHAR(10)
                                                , LP   VARCHAR(10)
                                                , INQty   VARCHAR(10)
                                                , INV1RPS   VARCHAR(10)
                                                , INV2RPS   VARCHAR(10)
                                                , INV3RPS   VARCHAR(10)
                                                , FF   VARCHAR(10)
                                                , Current1   VARCHAR(10)
                                                , Current2   VARCHAR(10)
                                                , Current3   VARCHAR(10)
                                                , CRANK1   VARCHAR(10)
                                                , CRANK2   VARCHAR(10)
                                                , HEXCap   VARCHAR(10)
                                                , HEXStep   VARCHAR(10)
                                                , Fan1   VARCHAR(10)
                                                , Fan2   VARCHAR(10)  
                                                , Tc   VARCHAR(10) 
                                                , Te   VARCHAR(10)
                                                ,T71   VARCHAR(10)  
                                                ,T72   VARCHAR(10) 
                                                ,T73   VARCHAR(10) 
                                                ,Tf   VARCHAR(10)  
                                                ,T3A   VARCHAR(10) 
                                                ,T3C   VARCHAR(10)   
                                                ,T5   VARCHAR(10)  
                                                ,T6   VARCHAR(10) 
                                                ,T7   VARCHAR(10)
                                                ,SV3a   VARCHAR(10)  
                                                ,SV3b   VARCHAR(10) 
                                                ,SV3c   VARCHAR(10)    
                                                ,SV3d   VARCHAR(10)  
                                                ,SV3e   VARCHAR(10) 
                                                ,SV4   VARCHAR(10)
                                                ,SV5   VARCHAR(10)  
                                                ,SV6   VARCHAR(10) 
                                                ,SV7   VARCHAR(10)  
                                                ,SV8   VARCHAR(10) 
                                                ,ST1   VARCHAR(10)                                  
                                                )";
        //ODURBTable
        public static string ODURBTable = @"CREATE TABLE ExportRBODU_Table(
                                                          DateTime VARCHAR(10)
        ,Address VARCHAR(10)
        ,strType VARCHAR(10)
        , TotalTon VARCHAR(10)
        , ODUDemand VARCHAR(10)
        , Onoff VARCHAR(10)
        , ErrorCode VARCHAR(10)
        , Mode VARCHAR(10)
        , NightSilent VARCHAR(10)
        , T4 VARCHAR(10)
        , HP VARCHAR(10)
        , LP VARCHAR(10)
        , INQty VARCHAR(10)
        , INV1RPS VARCHAR(10)
        , INV2RPS VARCHAR(10)
        , Current1 VARCHAR(10)
        , Current2 VARCHAR(10)
        , CRANK1 VARCHAR(10)
        , CRANK2 VARCHAR(10)
        , Fan1 VARCHAR(10)
        , Fan2 VARCHAR(10)
        , Tc VARCHAR(10)
        , Te VARCHAR(10)
        , T71 VARCHAR(10)
        , T72 VARCHAR(10)
        , Tf VARCHAR(10)
        , T3 VARCHAR(10)
        , T5 VARCHAR(10)
        , T7 VARCHAR(10)
        , EXVAB VARCHAR(10)
        , EXC VARCHAR(10)
        , SV4 VARCHAR(10)
        , SV7 VARCHAR(10)
        , ST1 VARCHAR(10)                                              
                                                )";

        public static string strname = "";
        /// <summary>
        /// Tables set by exportFileDele and read by exportFileMain on the worker thread. Because
        /// they are static, every ExportServer instance sees the same three tables.
        /// </summary>
        public static DataTable dt;
        public static DataTable dtMS;
        public static DataTable dtSystem;
        public static int filesNum; //添加未成功数
        public static int filemodNum;//添加成功数

        public int[] checkcolus = new int[200];

        public int[] checkrows = new int[200];

        public static int coluNum;//列号
        public delegate string ExfDele(string flagopen, string tn);
        /// <summary>
        /// 功能描述：导出文件函数 委托异步
        /// 创建日期：2014-4-2
        /// </summary>
        public void exportFileDele(string flagopen, Dictionary<string, DataTable> dtr, string str, string path, string tn)
        {

            // Each table is replaced when its key is present. A key missing from this call clears
            // that table, so nothing from an earlier export is exported again.
            if (dtr.FirstOrDefault(p => p.Key == ("outdoor")).Key != null)
                dt = dtr["outdoor"];
            else
                dt = null;
            // FirstOrDefault returns a default pair with a null Key when no entry matches, and the
            // null test detects that case. Only when a key is found is the dictionary indexed, so
            // the indexer cannot throw for a missing key.
            if (dtr.FirstOrDefault(p => p.Key == ("system")).Key != null)
                dtSystem = dtr["system"];
            else
                dtSystem = null;
            if (dtr.FirstOrDefault(p => p.Key == ("ms")).Key != null)
                dtMS = dtr["ms"];
            else
                dtMS = null;
            // Read later by exportFileMain to choose the writer and by DeleComplete to choose the
            // message. Only the exact values "csv" and "excel" produce files or a success/failure
            // message.
            G_EXformatCSV = str;
            // exportFileMain appends a backslash and the file name to this folder for every file
            // it writes.
            G_EXPath = path;
            // The delegate targets exportFileMain on this instance. BeginInvoke runs it on a
            // thread-pool thread and returns at once, so exportFileDele never waits for the files
            // to be written.
            ExfDele dele = new ExfDele(exportFileMain);
            //指定AsyncCallback委托回调函数
            AsyncCallback callback = new AsyncCallback(this.DeleComplete);
            int a = 10000;
            // exportFileMain receives an empty flagopen and the caller's tn. The integer travels
            // as the result's AsyncState, and DeleComplete runs on the worker thread once
            // exportFileMain returns or throws.
            IAsyncResult result = dele.BeginInvoke("", tn, callback, a);
        }
        /// <summary>
        /// 功能描述：委托回调函数
        /// 创建日期：2014-4-2
        /// </summary>
        public void DeleComplete(IAsyncResult result)
        {
            //获取线程中返回值
            ExfDele dele2 = (ExfDele)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
            //获取线程中返回值
            string str;
            try
            {
                // EndInvoke must be called with the same IAsyncResult to get exportFileMain's
                // return value. The Remoting AsyncResult cast above is what gives access to the
                // delegate that started the call.
                str = dele2.EndInvoke(result);
            }
            catch (Exception)
            {
                str = null;
            }
            // EndInvoke rethrows any exception raised inside exportFileMain. That exception is
            // caught above and leaves the result null, so the "4005" branch reports it.
            if (str != null)//导出成功标志
            {
                // exportFileMain returns bool.ToString(), which is "True" or "False", hence the
                // lower-case comparison.
                if (str.ToLower() == "true")//导出成功
                {
                    // The message key depends on the format stored by exportFileDele: 4001 for CSV
                    // success and 4002 for Excel success. Any other format shows no message.
                    // ShowMessageBox is called from the thread-pool thread running this callback,
                    // not from the thread that called exportFileDele.
                    if (G_EXformatCSV == "csv")
                    {
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Information, LanguageUnit.GetLanguageErrorMessage("4001"));
                    }
                    else if (G_EXformatCSV == "excel")
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Information, LanguageUnit.GetLanguageErrorMessage("4002"));
                }
                else//导出失败
                {
                    // Failure also covers an export in which no table had rows. The key is 4003
                    // for CSV and 4004 for Excel, and both use an OK box.
                    if (G_EXformatCSV == "csv")
                    {
                        PubMethodUnit.ShowMessageBox(E_MessageBox.OK, LanguageUnit.GetLanguageErrorMessage("4003"));
                    }
                    else if (G_EXformatCSV == "excel")
                        PubMethodUnit.ShowMessageBox(E_MessageBox.OK, LanguageUnit.GetLanguageErrorMessage("4004"));
                }
            }
            else//出现异常
            {
                // Any exception from the worker lands here whatever the format, for example one
                // rethrown by exTOcsv.
                PubMethodUnit.ShowMessageBox(E_MessageBox.Information, LanguageUnit.GetLanguageErrorMessage("4005"));
            }
        }
        /// <summary>
        /// 功能描述：导出文件函数 
        /// 创建日期：2014-4-2
        /// </summary> 
        /// <returns></returns>
        public string exportFileMain(string flagopen, string tn)
        {
            //导出成功标志
            string resdle = null;
            // flagsuccess reflects only the last file written. flagfail records any earlier Excel
            // failure, so a later success does not hide it.
            string filen = G_EXPath;
            // Stays false if no table has rows or the format is neither value, so the result is
            // then "False".
            bool flagsuccess = false;
            bool flagfail = false;
            // All files of one export share this stamp with one-second resolution and differ only
            // by prefix. Two exports in the same second produce the same names, and the
            // exists-check in each writer handles that case.
            string fileName = DateTime.Now.ToString("yyyy-MM-dd-HHmmss");
            if (G_EXformatCSV == "csv")
            {
                // Missing or empty tables are skipped, so no header-only file is written for them.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // For a folder F this builds F\OutDoor<stamp>.csv; the System and ms files
                    // follow the same pattern with their own prefixes.
                    filen = G_EXPath + @"\OutDoor" + fileName + ".csv";
                    // exTOcsv throws on write errors instead of returning false. A failure here
                    // therefore ends this method and reaches DeleComplete through EndInvoke. A
                    // later successful CSV file simply overwrites this flag.
                    flagsuccess = exTOcsv(filen, flagopen, dt);
                }
                if (dtSystem != null && dtSystem.Rows.Count > 0)
                {
                    filen = G_EXPath + @"\System" + fileName + ".csv";
                    flagsuccess = exTOcsv(filen, flagopen, dtSystem);
                }
                if (dtMS != null && dtMS.Rows.Count > 0)
                {
                    filen = G_EXPath + @"\ms" + fileName + ".csv";
                    flagsuccess = exTOcsv(filen, flagopen, dtMS);
                }
            }
            // In the Excel branch every failing table sets flagfail, and the remaining tables are
            // still attempted.
            if (G_EXformatCSV == "excel")
            {
                if (dt != null && dt.Rows.Count > 0)
                {

                    filen = G_EXPath + @"\OutDoor" + fileName + ".xls";
                    // The last argument becomes the name of the table that exTOexcel creates
                    // inside the workbook and inserts into.
                    flagsuccess = exTOexcel(filen, flagopen, dt, "OutDoor");
                    flagfail = flagfail || !flagsuccess;
                }
                if (dtSystem != null && dtSystem.Rows.Count > 0)
                {
                    filen = G_EXPath + @"\System" + fileName + ".xls";
                    flagsuccess = exTOexcel(filen, flagopen, dtSystem, "System");
                    flagfail = flagfail || !flagsuccess;
                }
                if (dtMS != null && dtMS.Rows.Count > 0)
                {
                    filen = G_EXPath + @"\ms" + fileName + ".xls";
                    flagsuccess = exTOexcel(filen, flagopen, dtMS, "ms");
                    flagfail = flagfail || !flagsuccess;
                }
            }
            // Example: OutDoor fails and System succeeds, giving flagsuccess true and flagfail
            // true, so the result is "False". With no rows anywhere, both flags stay false and the
            // result is also "False".
            resdle = (flagsuccess && !flagfail).ToString();
            return resdle;
        }
        /// <summary>
        /// 向csv文件中写入数据
        /// </summary>
        /// 创建日期：2014-02-18 
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool exTOcsv(string fntmp, string flagopen, DataTable dt)
        {
            bool flagre = false;
            // Stores the column count of the table being written in the shared static, overwritten
            // by each call.
            coluNum = dt.Columns.Count;
            StringBuilder resStr = new StringBuilder();
            StringBuilder resStr2 = new StringBuilder();
            int i = 0;
            // The existing file is probed first. If it cannot be opened for read/write, the method
            // returns true without writing anything; otherwise the file is deleted so the create
            // below can succeed.
            if (File.Exists(fntmp))
            {
                IntPtr vHandle = _lopen(fntmp, OF_READWRITE | OF_SHARE_DENY_NONE);
                if (vHandle == HFILE_ERROR)
                {
                    CloseHandle(vHandle);
                    return true;
                }
                CloseHandle(vHandle);
                File.Delete(fntmp);
            }
            try
            {
                // FileMode.CreateNew throws IOException if the file exists again by this point.
                // The outer catch rewraps that error and passes it to the caller.
                using (StreamWriter sw = new StreamWriter(new FileStream(fntmp, FileMode.CreateNew), Encoding.GetEncoding("utf-8")))
                {
                    try
                    {
                        // Header line: the column names joined by commas, with the trailing comma
                        // removed afterwards. With zero columns the builder is empty, the Remove
                        // throws, and the inner catch rethrows the error.
                        for (i = 0; i <= dt.Columns.Count - 1; i++)
                        {
                            resStr.Append(dt.Columns[i].ColumnName);
                            resStr.Append(",");
                        }
                        resStr.Remove(resStr.Length - 1, 1);
                        sw.WriteLine(resStr);
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The row builder is reused across rows. Clearing it here keeps one
                            // row's fields out of the next row.
                            resStr2.Remove(0, resStr2.Length);
                            for (i = 0; i <= dt.Columns.Count - 1; i++)
                            {
                                // Each field is written as its ToString text with no quoting.
                                // DBNull gives an empty string, so a row of 1, DBNull and x
                                // becomes "1,,x".
                                resStr2.Append(dr[i].ToString());
                                resStr2.Append(",");

                            }
                            resStr2.Remove(resStr2.Length - 1, 1);
                            sw.WriteLine(resStr2);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Both catches rewrap the error with only its message. The caller sees a
                        // plain Exception without the original type or stack.
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        // Closing here and again when the using block disposes the writer is
                        // harmless, because Dispose after Close does nothing further on a
                        // StreamWriter.
                        sw.Close();
                    }
                }
                // Reached only when the writer closed without error. This method never returns
                // false on a write failure; it throws instead.
                flagre = true;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return flagre;
        }

        /// <summary>
        /// 向excel文件中写入数据
        /// </summary>
        /// 创建日期：2014-02-18 
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool exTOexcel(string filename, string openflag, DataTable dt, string tn)
        {
            StringBuilder resStr = new StringBuilder();
            // Builds the DDL from the table's own columns, all typed VarChar and bracketed so
            // names with spaces still work. Example: columns A and B with tn "ms" give CREATE
            // TABLE ms([A] VarChar,[B] VarChar).
            resStr.Append("CREATE TABLE " + tn + "(");
            for (int i = 0; i <= dt.Columns.Count - 1; i++)
            {
                resStr.Append("[" + dt.Columns[i].ColumnName + "]");
                resStr.Append(" VarChar,");
            }
            resStr.Remove(resStr.Length - 1, 1);
            resStr.Append(")");
            //判断导出文件是否成功
            bool flagre = false;
            StringBuilder resStr2 = new StringBuilder();
            StringBuilder resStr3 = new StringBuilder();
            //判断文件是否已经打开
            if (File.Exists(filename))
            {
                // Unlike exTOcsv, this method reports failure when an existing file cannot be
                // opened.
                IntPtr vHandle = _lopen(filename, OF_READWRITE | OF_SHARE_DENY_NONE);
                if (vHandle == HFILE_ERROR)
                {
                    CloseHandle(vHandle);
                    return flagre;
                }
                CloseHandle(vHandle);
                File.Delete(filename);
            }
            if (dt != null)
            {
                string strC = null;
                try
                {
                    // On Mono this throws before any connection object exists, and the outer catch
                    // below turns that into a false result.
                    subCheckOleDb();
                    // Jet with Extended Properties Excel 8.0 treats the .xls file as a database.
                    // The file was deleted or absent above, and the CREATE TABLE defines a table
                    // named tn in it.
                    string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Extended Properties=Excel 8.0;" + "Data Source=" + filename;
                    using (OleDbConnection cn = new OleDbConnection(strCon))
                    {
                        //转义单引号
                        string[] str = new string[dt.Rows.Count];
                        // All INSERT statements are built before the connection opens. Every value
                        // is quoted and each single quote is doubled, so it's becomes 'it''s'.
                        // strC starts null, which concatenation treats as empty, and it is reset
                        // after each row.
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            for (int c = 0; c < dt.Columns.Count; c++)
                            {
                                strC = strC + "'" + dt.Rows[r][c].ToString().Replace("'", "''") + "',";
                            }
                            // Substring drops the trailing comma. Example: a row of 1 and x with
                            // tn "ms" gives INSERT INTO ms VALUES('1','x').
                            str[r] = "INSERT INTO " + tn + " VALUES(" + strC.Substring(0, strC.Length - 1) + ")";
                            strC = "";
                        }
                        // One command object is reused. It runs CREATE TABLE first, then its
                        // CommandText is replaced for each INSERT.
                        OleDbCommand cmd = new OleDbCommand(resStr.ToString(), cn);
                        cn.Open();
                        try
                        {
                            // Rows are inserted one at a time in table order. If any statement
                            // fails, the rows inserted before it stay in the file and the method
                            // returns false.
                            cmd.ExecuteNonQuery();
                            for (int lstr = 0; lstr < dt.Rows.Count; lstr++)
                            {
                                cmd.CommandText = str[lstr];
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception)
                        {
                            cn.Close();
                            return flagre;
                        }
                        finally
                        {
                            cn.Close();
                        }
                        // True only after CREATE TABLE and every INSERT have succeeded.
                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            // Reached when the Mono check, the connection or Open throws, because the outer catch
            // swallows those errors. Also reached when the probe found the existing file could not
            // be opened.
            return flagre;
        }
    }
}
