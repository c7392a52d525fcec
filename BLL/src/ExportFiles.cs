/*
 * Exports ODU, IDU and MS records from the local database into CSV or Excel files, cutting each
 * table's FrameNo range into fixed-size chunks with one file per chunk. exportFileDele runs
 * exportFileMain on a background delegate, and DeleComplete reports the outcome when it ends.
 * exportFileMain builds table names and headers (subGetLanguageHeader), counts matching rows
 * (readrecnum), finds the FrameNo bounds (readid), splits them (compute), then calls exTOcsv or
 * exTOexcel once per chunk. Each writer records expected column and row counts and the final file
 * path at index fid-1, checkfile re-reads the temporary file against them, and a passing file is
 * copied to its final name. Counts, chunk sizes, table names and header strings live in static
 * fields, so these steps must run in this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using Model.Enum;
using DAL;
using System.IO;
using System.Data;
using System.Collections;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Data.OleDb;
using LogUnit = CommonUnit.LogUnit;

namespace BLL
{
    /// <summary>
    /// Holds the export steps plus the state they pass to each other: per-instance check arrays,
    /// and static counts, table names and headers that every instance shares.
    /// </summary>
    public class ExportFiles
    {
        /// <summary>
        /// 每个文件导出的数据条数
        /// </summary>
        private int _intExportRows = 10000;
        /// <summary>
        /// 室外机记录总条数
        /// </summary>
        public static int odu;
        /// <summary>
        /// 室内机记录总条数
        /// </summary>
        public static int idu;
        /// <summary>
        /// MS记录总条数
        /// </summary>
        public static int ms;
        /// <summary>
        /// 文件个数
        /// </summary>
        public static int filesNum;
        /// <summary>
        /// 文件余数
        /// </summary>
        public static int filemodNum;
        /// <summary>
        /// 校验Excel列数
        /// </summary>
        public int[] checkcolus = new int[200];
        /// <summary>
        /// 校验Excel行数
        /// </summary>
        public int[] checkrows = new int[200];

        /// <summary>
        /// 列数
        /// </summary>
        public static int coluNum;
        /// <summary>
        /// odu表名称
        /// </summary>
        public static String strODUTableName = "";
        /// <summary>
        /// Ms表名称
        /// </summary>
        public static String strMSTableName = "";
        /// <summary>
        /// IDU表名称
        /// </summary>
        public static String strIDUTableName = "";
        /// <summary>
        /// Excel表创建sql
        /// </summary>
        public static string strCreateODU = "";

        /// <summary>
        /// ODU文件头部
        /// </summary>
        private static string[] _strAryODUHeader;
        /// <summary>
        /// IDU文件头部
        /// </summary>
        private static string[] _strAryIDUHeader;
        /// <summary>
        /// MS文件头部
        /// </summary>
        private static string[] _strAryMSHeader;

        /// <summary>
        /// 导出ODU表头
        /// </summary>
        private static string _strExportODUHeader;
        /// <summary>
        /// 导出IDU表头
        /// </summary>
        private static string _strExportIDUHeader;
        /// <summary>
        /// 导出MS表头
        /// </summary>
        private static string _strExportMSHeader;

        /// <summary>
        /// Same shape as exportFileMain, so that method can run through BeginInvoke and EndInvoke;
        /// it returns "true", "false" or null.
        /// </summary>
        public delegate string ExfDele(string flagopen);

        /// <summary>
        /// Win32 open flags for _lopen: read/write access combined with no sharing restriction,
        /// giving 0x42 when ORed.
        /// </summary>
        public const int OF_READWRITE = 2;
        /// <summary>
        /// With this flag the probe only fails when another process holds the file in a way that
        /// blocks a read/write open.
        /// </summary>
        public const int OF_SHARE_DENY_NONE = 0x40;
        /// <summary>
        /// The value _lopen returns when the open fails; the probes compare handles against it.
        /// </summary>
        public readonly IntPtr HFILE_ERROR = new IntPtr(-1);



        /// <summary>
        /// 文件占用检测
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        /// <summary>
        /// kernel32's legacy file open, used only as a probe: if the file cannot be opened for
        /// read/write, the code treats it as in use.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        /// <summary>
        /// Releases the handle that the _lopen probe opened, so the probe does not keep the file
        /// open before it is deleted or replaced.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// 导出文件异步方法
        /// </summary>
        /// <param name="flagopen"></param>
        public void exportFileDele(string flagopen)
        {
            // Runs exportFileMain on a thread-pool thread through the delegate's asynchronous
            // invoke, passing an empty string as flagopen; the caller returns at once and
            // DeleComplete runs when the export ends.
            CommonUnit.LogUnit.Logs.LogInfo("------------------------------进入导出程序");
            ExfDele dele = new ExfDele(exportFileMain);
            AsyncCallback callback = new AsyncCallback(DeleComplete);
            int i = 10000;
            // The returned IAsyncResult is not kept; completion is handled only through the
            // callback.
            IAsyncResult result = dele.BeginInvoke("", callback, i);
        }
        /// <summary>
        /// 异步方法完成回调方法
        /// </summary>
        /// <param name="result"></param>
        public void DeleComplete(IAsyncResult result)
        {
            // Runs on the thread that finished exportFileMain. The waiting form is closed before
            // any result message is shown.
            PublicAPI.subCloseExportForm("Waiting");
            // EndInvoke has to be called on the same delegate instance that began the call, so it
            // is recovered from the remoting AsyncResult.
            ExfDele dele = (ExfDele)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
            // Rethrows here any exception that escaped exportFileMain, for example one from
            // exTOcsv; it is logged and reported as a failed export.
            string flag;
            try
            {
                // Yields exportFileMain's return value: "true", "false", or null when no selected
                // table had enough rows in the time window.
                flag = dele.EndInvoke(result);
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("导出异常.", ex);
                // Any exception from the export is turned into the ordinary failure path, so the
                // user sees the failure message for the chosen format.
                flag = "false";
            }
            // Three outcomes reach this point: "true" for success, any other non-null string for
            // failure, and null for no data.
            if (flag != null)//两种情况：1、没有找到符合条件的数据；2、导出成功。
            {
                if (flag == "true")
                {
                    // The CSV and Excel flags are tested separately, so when both formats are
                    // selected two messages are shown one after the other.
                    if (PubParameterUnit.G_EXformatCSV == "csv")
                    {
                        PubMethodUnit.ShowMessageBox(E_MessageBox.OK, LanguageUnit.GetLanguageErrorMessage("4001"));
                    }
                    if (PubParameterUnit.G_EXformatEXCEL == "excel")
                    {
                        PubMethodUnit.ShowMessageBox(E_MessageBox.OK, LanguageUnit.GetLanguageErrorMessage("4002"));
                    }
                }
                else
                {
                    // Any non-null value other than "true" lands here, including the "false" set
                    // by the catch above.
                    if (PubParameterUnit.G_EXformatCSV == "csv")
                    {
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, LanguageUnit.GetLanguageErrorMessage("4003"));
                    }
                    if (PubParameterUnit.G_EXformatEXCEL == "excel")
                    {
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, LanguageUnit.GetLanguageErrorMessage("4004"));
                    }
                }
            }
            else
            {
                // Null comes only from exportFileMain's else branch, where no selected table had
                // more than one row between the start and end times.
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, LanguageUnit.GetLanguageErrorMessage("4005"));
            }
        }


        /// <summary>
        /// 主程序自动导出文件方法
        /// </summary>
        /// <param name="flagopen"></param>
        public string exportFileMain(string flagopen)
        {
            //获取语言数据
            subGetLanguageHeader();

            // Stays null when readrecnum finds no selected table with more than one row in the
            // time window; that null becomes DeleComplete's no-data message.
            string retinfo = null;
            // Holds the result of the last file written. blnAllFilesOk records whether every
            // file written so far succeeded.
            bool f = false;
            // ANDed with each file's result, so a single failed chunk makes the whole run report
            // failure.
            bool blnAllFilesOk = true;

            // Base export folder. Each chunk appends "\\<n>-tmp.<ext>" to it and resets it right
            // after the call, so names never pile up.
            string dbpath = PubParameterUnit.G_EXPath;

            // Taken once, so every file from this run carries the same timestamp in its final name
            // and files from one run sort together.
            string strFileNameDateTime = DateTime.Now.ToString("yyyy-MM-dd-HHmmss");//yyyy-MM-dd/HHmmss

            //查询文件记录总数
            readrecnum("time");
            //说明：实时数据记录总数大于0行才开始导出；ODU有数据且需要导出，或IDU有数据且需要导出
            if ((odu > 1 && PubParameterUnit.G_EXtypesODU == "odu") || (idu > 1 && PubParameterUnit.G_EXtypesIDU == "idu") || (ms > 1 && PubParameterUnit.G_EXtypesMS == "ms"))
            {
                //导出CSV文件
                if (PubParameterUnit.G_EXformatCSV == "csv")
                {
                    //ODU文件导出
                    if (odu > 1 && PubParameterUnit.G_EXtypesODU == "odu")
                    {
                        #region 更改后方法
                        //查找查询开始时间与结束时间符合条件的最小ID和最大ID，表示文件需要导出的记录内容范围
                        string intMinFrameNo = readid("select min(FrameNo) from " + "" + strODUTableName + "" + " where mDateTime >='" + funSqlText(PubParameterUnit.G_EXTimeSTART) + "'", "odu");
                        // The minimum FrameNo comes from rows at or after the start time and the
                        // maximum from rows at or before the end time. Files are then cut by
                        // FrameNo, so every row whose FrameNo lies between the two bounds is
                        // exported.
                        string intMaxFrameNo = readid("select max(FrameNo) from " + "" + strODUTableName + "" + " where mDateTime <='" + funSqlText(PubParameterUnit.G_EXTimeEND) + "'", "odu");
                        // readid returns "" when the query yields no row, a NULL aggregate or an
                        // error. In that case the whole export returns "false" at once, and any
                        // later tables and formats are skipped.
                        if (!string.IsNullOrEmpty(intMinFrameNo) && !string.IsNullOrEmpty(intMaxFrameNo))
                            compute(intMinFrameNo, intMaxFrameNo);
                        else
                        {
                            // Returning here skips the final check that sets retinfo, so
                            // DeleComplete shows the failure message.
                            return "false";
                        }
                        // With a remainder, filesNum full files are written and then one shorter
                        // file numbered filesNum+1. Example with FrameNo 1..25000 and 10000 rows
                        // per file: files 1 (1–10000), 2 (10001–20000) and 3 (20001–25000).
                        if (filemodNum > 0)//filemodNum > 0
                        {
                            //循环导出整除数量的文件 
                            int intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始FrameNo ID
                            int intFileEndFrameNo; //每个文件的数据记录结束 FrameNo ID
                            // Chunk numbers start at 1 because they index checkcolus, checkrows
                            // and strname at fid-1 and appear in the file names.
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                // Inclusive end, so each full chunk spans exactly _intExportRows
                                // FrameNo values; with start 10001 and 10000 rows the end is
                                // 20000.
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;

                                // Temporary name such as "2-tmp.csv" in the export folder; exTOcsv
                                // renames it to the timestamped final name once the check passes.
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp.csv";
                                // f keeps this chunk's result and blnAllFilesOk keeps the running
                                // AND of all chunk results.
                                blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strODUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), _strExportODUHeader, strFileNameDateTime));
                                // The next chunk starts one past this end, so chunks neither
                                // overlap nor leave gaps.
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                            //导出不符合整除数量的文件
                            intFileEndFrameNo = intFileStartFrameNo + filemodNum - 1;
                            // Remainder chunk; continuing the example, the start is 20001 and the
                            // end is 20001 + 5000 - 1 = 25000.
                            dbpath = dbpath + "\\" + (filesNum + 1).ToString() + "-tmp.csv";
                            blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strODUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (filesNum + 1).ToString(), _strExportODUHeader, strFileNameDateTime));
                            dbpath = PubParameterUnit.G_EXPath;
                        }
                        else//filemodNum == 0
                        {
                            //循环导出整除数量的文件 
                            int intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始FrameNo ID
                            // No remainder: the range divides exactly, for example 1..20000 gives
                            // two full files and no extra one.
                            int intFileEndFrameNo;//每个文件的数据记录结束 FrameNo ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;

                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp.csv";
                                blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strODUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), _strExportODUHeader, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                        }
                        #endregion

                       
                    }
                    // Same chunking as ODU, applied to the IDU table with the IDU header. compute
                    // overwrites filesNum and filemodNum for this table's range.
                    if (idu > 1 && PubParameterUnit.G_EXtypesIDU == "idu")
                    {
                        #region 更改后方法
                        //查找查询开始时间与结束时间符合条件的最小ID和最大ID，表示文件需要导出的记录内容范围
                        string intMinFrameNo = readid("select min(FrameNo) from " + "" + strIDUTableName + "" + " where mDateTime >='" + funSqlText(PubParameterUnit.G_EXTimeSTART) + "'", "idu");
                        string intMaxFrameNo = readid("select max(FrameNo) from " + "" + strIDUTableName + "" + " where mDateTime <='" + funSqlText(PubParameterUnit.G_EXTimeEND) + "'", "idu");
                        if (!string.IsNullOrEmpty(intMinFrameNo) && !string.IsNullOrEmpty(intMaxFrameNo))
                            compute(intMinFrameNo, intMaxFrameNo);
                        else
                        {
                            return "false";
                        }
                        // Both are set again before use in each branch below.
                        int intFileStartFrameNo = 0;//每个文件的数据记录起始FrameNo ID
                        int intFileEndFrameNo = 0;//每个文件的数据记录结束 FrameNo ID
                        if (filemodNum > 0)//filemodNum > 0
                        {
                            //循环导出整除数量的文件 
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始FrameNo ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp.csv";
                                blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strIDUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), _strExportIDUHeader, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                            //导出不符合整除数量的文件
                            intFileEndFrameNo = intFileStartFrameNo + filemodNum - 1;
                            dbpath = dbpath + "\\" + (filesNum + 1).ToString() + "-tmp.csv";
                            blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strIDUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (filesNum + 1).ToString(), _strExportIDUHeader, strFileNameDateTime));
                            dbpath = PubParameterUnit.G_EXPath;
                        }
                        else//filemodNum == 0
                        {
                            //循环导出整除数量的文件 
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始FrameNo ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp.csv";
                                blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strIDUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), _strExportIDUHeader, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                        }
                        #endregion

                        

                    }
                    // Same chunking again for the MS table; its header is built only when the
                    // system model is 1.
                    if (ms > 1 && PubParameterUnit.G_EXtypesMS == "ms")
                    {
                        #region 更改后方法
                        //查找查询开始时间与结束时间符合条件的最小ID和最大ID，表示文件需要导出的记录内容范围
                        string intMinFrameNo = readid("select min(FrameNo) from " + "" + strMSTableName + "" + " where mDateTime >='" + funSqlText(PubParameterUnit.G_EXTimeSTART) + "'", "ms");
                        string intMaxFrameNo = readid("select max(FrameNo) from " + "" + strMSTableName + "" + " where mDateTime <='" + funSqlText(PubParameterUnit.G_EXTimeEND) + "'", "ms");
                        if (!string.IsNullOrEmpty(intMinFrameNo) && !string.IsNullOrEmpty(intMaxFrameNo))
                            compute(intMinFrameNo, intMaxFrameNo);
                        else
                        {
                            return "false";
                        }
                        int intFileStartFrameNo = 0;//每个文件的数据记录起始FrameNo ID
                        int intFileEndFrameNo = 0;//每个文件的数据记录结束 FrameNo ID
                        if (filemodNum > 0)//filemodNum > 0
                        {
                            //循环导出整除数量的文件 
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始FrameNo ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp.csv";
                                blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strMSTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), _strExportMSHeader, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                            //导出不符合整除数量的文件
                            intFileEndFrameNo = intFileStartFrameNo + filemodNum - 1;
                            dbpath = dbpath + "\\" + (filesNum + 1).ToString() + "-tmp.csv";
                            blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strMSTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (filesNum + 1).ToString(), _strExportMSHeader, strFileNameDateTime));
                            dbpath = PubParameterUnit.G_EXPath;
                        }
                        else//filemodNum == 0
                        {
                            //循环导出整除数量的文件 
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始FrameNo ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp.csv";
                                blnAllFilesOk &= (f = exTOcsv(dbpath, flagopen, strMSTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), _strExportMSHeader, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                        }

                        #endregion



                    }
                }
                //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''导出EXCEL文件''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
                if (PubParameterUnit.G_EXformatEXCEL == "excel")
                {
                    // The Excel branch repeats the CSV chunking, but writes through OLE DB and,
                    // for each table, passes the CREATE TABLE text as the header.
                    LogUnit.Logs.LogInfo("--------------------------------------导出excel开始");
                    // Default target is .xlsx through the ACE provider; the probe below may switch
                    // it to .xls.
                    string strExpName = "xlsx";
                    // funJudgeExcelVersion tries to create and write a test .xlsx in the export
                    // folder. If that fails, output switches to .xls and chunks drop to 500 rows,
                    // so that from here on compute and the loops split, for example, FrameNo
                    // 1..1200 into files of 500, 500 and 200.
                    if (!funJudgeExcelVersion(dbpath))
                    {
                        _intExportRows = 500;
                        strExpName = "xls";
                    }
                    //ODU文件导出
                    if (odu > 1 && PubParameterUnit.G_EXtypesODU == "odu")
                    {
                        // When the Excel format is selected, subGetLanguageHeader filled this with
                        // a CREATE TABLE statement whose table name matches strODUTableName, which
                        // is also the name used for the INSERTs and for the check.
                        string strSqlCreate = _strExportODUHeader;
                        #region 更改后方法
                        //查找查询开始时间与结束时间符合条件的最小ID和最大ID，表示文件需要导出的记录内容范围
                        string intMinFrameNo = readid("select min(FrameNo) from " + "" + strODUTableName + "" + " where mDateTime >='" + funSqlText(PubParameterUnit.G_EXTimeSTART) + "'", "odu");
                        string intMaxFrameNo = readid("select max(FrameNo) from " + "" + strODUTableName + "" + " where mDateTime <='" + funSqlText(PubParameterUnit.G_EXTimeEND) + "'", "odu");
                        if (!string.IsNullOrEmpty(intMinFrameNo) && !string.IsNullOrEmpty(intMaxFrameNo))
                            compute(intMinFrameNo, intMaxFrameNo);
                        else
                        {
                            return "false";
                        }
                        if (filemodNum > 0)//filemodNum > 0
                        {
                            //循环导出整除数量的文件 
                            int intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始ID
                            int intFileEndFrameNo; //每个文件的数据记录结束ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                // Temporary name such as "1-tmp.xlsx"; the extension also tells
                                // exTOexcel and checkfile which OLE DB provider to use.
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp." + strExpName;
                                // exTOexcel creates the sheet with strSqlCreate, inserts the
                                // chunk's rows, checks the file and renames it.
                                blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strODUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                            //导出不符合整除数量的文件
                            intFileEndFrameNo = intFileStartFrameNo + filemodNum - 1;
                            dbpath = dbpath + "\\" + (filesNum + 1).ToString() + "-tmp." + strExpName;
                            blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strODUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (filesNum + 1).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                            dbpath = PubParameterUnit.G_EXPath;
                        }
                        else//filemodNum == 0
                        {
                            //循环导出整除数量的文件 
                            int intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始ID
                            int intFileEndFrameNo;//每个文件的数据记录结束ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp." + strExpName;
                                blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strODUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                        }

                        #endregion


                    }
                    // IDU export to Excel, chunked the same way with the IDU CREATE TABLE text.
                    if (idu > 1 && PubParameterUnit.G_EXtypesIDU == "idu")
                    {
                        LogUnit.Logs.LogInfo("--------------------------------------导出IDU开始");
                        string strSqlCreate = _strExportIDUHeader;
                        #region 更改后方法
                        //查找查询开始时间与结束时间符合条件的最小ID和最大ID，表示文件需要导出的记录内容范围
                        string intMinFrameNo = readid("select min(FrameNo) from " + "" + strIDUTableName + "" + " where mDateTime >='" + funSqlText(PubParameterUnit.G_EXTimeSTART) + "'", "idu");
                        string intMaxFrameNo = readid("select max(FrameNo) from " + "" + strIDUTableName + "" + " where mDateTime <='" + funSqlText(PubParameterUnit.G_EXTimeEND) + "'", "idu");
                        if (!string.IsNullOrEmpty(intMinFrameNo) && !string.IsNullOrEmpty(intMaxFrameNo))
                            compute(intMinFrameNo, intMaxFrameNo);
                        else
                        {
                            return "false";
                        }
                        // Logs both bounds run together with no separator between them.
                        LogUnit.Logs.LogInfo("--------------------------------------Ids Ids1:" + intMinFrameNo + intMaxFrameNo);
                        int intFileStartFrameNo = 0;//每个文件的数据记录起始ID
                        int intFileEndFrameNo = 0;//每个文件的数据记录结束ID
                        //循环导出整除数量的文件                            
                        if (filemodNum > 0)//filemodNum > 0
                        {
                            LogUnit.Logs.LogInfo("--------------------------------------filemodNum:" + filemodNum.ToString());
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp." + strExpName;
                                blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strIDUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                            //导出不符合整除数量的文件
                            intFileEndFrameNo = intFileStartFrameNo + filemodNum - 1;
                            dbpath = dbpath + "\\" + (filesNum + 1).ToString() + "-tmp." + strExpName;
                            blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strIDUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (filesNum + 1).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                            dbpath = PubParameterUnit.G_EXPath;
                        }
                        else//filemodNum == 0
                        {
                            LogUnit.Logs.LogInfo("--------------------------------------filemodNum:" + filemodNum.ToString());
                            //循环导出整除数量的文件 
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp." + strExpName;
                                blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strIDUTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                        }

                        #endregion


                    }
                    // MS export to Excel, chunked the same way with the MS CREATE TABLE text.
                    if (ms > 1 && PubParameterUnit.G_EXtypesMS == "ms")
                    {
                        string strSqlCreate = _strExportMSHeader;
                        #region 更改后方法
                        //查找查询开始时间与结束时间符合条件的最小ID和最大ID，表示文件需要导出的记录内容范围
                        string intMinFrameNo = readid("select min(FrameNo) from " + "" + strMSTableName + "" + " where mDateTime >='" + funSqlText(PubParameterUnit.G_EXTimeSTART) + "'", "ms");
                        string intMaxFrameNo = readid("select max(FrameNo) from " + "" + strMSTableName + "" + " where mDateTime <='" + funSqlText(PubParameterUnit.G_EXTimeEND) + "'", "ms");
                        if (!string.IsNullOrEmpty(intMinFrameNo) && !string.IsNullOrEmpty(intMaxFrameNo))
                            compute(intMinFrameNo, intMaxFrameNo);
                        else
                        {
                            return "false";
                        }
                        int intFileStartFrameNo = 0;//每个文件的数据记录起始ID
                        int intFileEndFrameNo = 0;//每个文件的数据记录结束ID
                        if (filemodNum > 0)//filemodNum > 0
                        {
                            //循环导出整除数量的文件 
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp." + strExpName;
                                blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strMSTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                            //导出不符合整除数量的文件
                            intFileEndFrameNo = intFileStartFrameNo + filemodNum - 1;
                            dbpath = dbpath + "\\" + (filesNum + 1).ToString() + "-tmp." + strExpName;
                            blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strMSTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (filesNum + 1).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                            dbpath = PubParameterUnit.G_EXPath;
                        }
                        else//filemodNum == 0
                        {
                            //循环导出整除数量的文件 
                            intFileStartFrameNo = Convert.ToInt32(intMinFrameNo); //每个文件的数据记录起始ID
                            for (int intFileID = 1; intFileID <= filesNum; intFileID++)
                            {
                                intFileEndFrameNo = intFileStartFrameNo + _intExportRows - 1;
                                dbpath = dbpath + "\\" + (intFileID).ToString() + "-tmp." + strExpName;
                                blnAllFilesOk &= (f = exTOexcel(dbpath, flagopen, strMSTableName, intFileStartFrameNo.ToString(), intFileEndFrameNo.ToString(), (intFileID).ToString(), strSqlCreate, strExpName, strFileNameDateTime));
                                intFileStartFrameNo = intFileEndFrameNo + 1;
                                dbpath = PubParameterUnit.G_EXPath;
                            }
                        }

                        #endregion


                    }
                }
                // Decided by every exTOcsv or exTOexcel call.
                if (!f || !blnAllFilesOk)
                    retinfo = "false";
                else
                    retinfo = "true";//导出产生的数据库临时文件在Frmmain中删除
            }
            else
            { retinfo = null; }
            // "true" only when the last file and every earlier file succeeded, "false" otherwise,
            // and null when there was nothing to export.
            return retinfo;
        }

        /// <summary>
        /// SQL文本中的单引号转义
        /// </summary>
        /// <param name="strValue">文本值</param>
        /// <returns></returns>
        private static string funSqlText(string strValue)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b; null becomes an empty string.
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// 判断excel可导出的最大列数
        /// </summary>
        /// <param name="strPath">验证文件存储路径</param>
        /// <returns></returns>
        private bool funJudgeExcelVersion(string strPath)
        {
            // Probes whether the ACE OLE DB provider can write an .xlsx here; any exception from
            // opening, creating or inserting counts as "cannot", and exportFileMain then falls
            // back to .xls.
            try
            {
                ExportServer.subCheckOleDb();
                // The test workbook is created inside the folder being checked, so the probe also
                // fails if that folder cannot be written.
                string strFileName = strPath + "\\testVersion.xlsx";
                // An earlier test file is removed first, because CREATE TABLE on a workbook that
                // already has this sheet would fail and wrongly report no xlsx support.
                if (File.Exists(Path.GetFullPath(strFileName)))
                {
                    File.Delete(Path.GetFullPath(strFileName));
                }
                // HDR=YES makes the provider treat the first sheet row as column names.
                string strHeader = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFileName + ";Extended Properties='Excel 12.0 Xml;HDR=YES'";

                //数据库连接方式
                using (OleDbConnection conn = new OleDbConnection(strHeader))
                {
                    conn.Open();
                    //创建   
                    string strSqlCreate = "create table test_version (ID integer, version_name varchar)";
                    OleDbCommand createCmd = new OleDbCommand(strSqlCreate, conn);
                    // Through the Excel provider, CREATE TABLE adds a worksheet named test_version
                    // with the two column headings.
                    createCmd.ExecuteNonQuery();

                    //插入数据
                    createCmd.CommandText = "insert into test_version values(1, 'test')";
                    // A real insert proves rows can be written, not only the sheet created.
                    createCmd.ExecuteNonQuery();
                    conn.Close();
                }
                // Cleans up so the probe leaves no file behind on success.
                if (File.Exists(Path.GetFullPath(strFileName)))
                {
                    File.Delete(Path.GetFullPath(strFileName));
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取多语言表头内容
        /// </summary>
        private void subGetLanguageHeader()
        {
            //获取表名称
            if (clsMonitor.m_intSystemModel == 1)
            {
                // System model 1, 2 or 3 selects the ODU source table; for any other value
                // strODUTableName keeps whatever value it already had.
                strODUTableName = "ExportRHSODU_Table";
            }
            else if (clsMonitor.m_intSystemModel == 2)
            {
                strODUTableName = "ExportRBODU_Table";
            }
            else if (clsMonitor.m_intSystemModel == 3)
            {
                strODUTableName = "ExportXDLODU_Table";
            }
            strIDUTableName = "ExportIDU_Table";
            strMSTableName = "ExportMS_Table";

            // Hashtable returns null for a missing key, so a missing header entry throws on
            // ToString() and sends control to the catch, which rebuilds the headers from the table
            // schemas.
            try
            {
                //读取配置表中文
                Hashtable htMessage = LanguageUnit.SetInitLanguageByWPF("S_ExportFileFrm", false);
                //室外机表头
                if (clsMonitor.m_intSystemModel == 1)
                {
                    // The language text is a comma-separated list of column titles, one per
                    // database column.
                    _strAryODUHeader = htMessage["outdoor_header_rhs"].ToString().Split(',');
                }
                else if (clsMonitor.m_intSystemModel == 2)
                {
                    _strAryODUHeader = htMessage["outdoor_header_rb"].ToString().Split(',');
                }
                else if (clsMonitor.m_intSystemModel == 3)
                {
                    _strAryODUHeader = htMessage["outdoor_header_xdl"].ToString().Split(',');
                }

                //室内机表头
                _strAryIDUHeader = htMessage["indoor_header"].ToString().Split(',');
                //mo机表头
                _strAryMSHeader = htMessage["ms_header"].ToString().Split(',');

                #region
                // CSV headers are the titles joined by commas, for example titles A, B and C
                // become "A,B,C", written as the first line of each file.
                if (PubParameterUnit.G_EXformatCSV == "csv")
                {
                    #region ODU文件
                    _strExportODUHeader = "";
                    //第一个记录列标题
                    _strExportODUHeader = _strExportODUHeader + _strAryODUHeader[0];
                    //剩余字段以逗号为间隔
                    for (int i = 1; i < _strAryODUHeader.Count(); i++)
                    {
                        _strExportODUHeader = _strExportODUHeader + "," + _strAryODUHeader[i];
                    }
                    #endregion

                    #region IDU文件
                    _strExportIDUHeader = "";
                    //第一个记录列标题
                    _strExportIDUHeader = _strExportIDUHeader + _strAryIDUHeader[0];
                    //剩余字段以逗号为间隔
                    for (int j = 1; j < _strAryIDUHeader.Count(); j++)
                    {
                        _strExportIDUHeader = _strExportIDUHeader + "," + _strAryIDUHeader[j];
                    }
                    #endregion
                    // The MS header is built only for system model 1; for other models it keeps
                    // its previous value.
                    if (clsMonitor.m_intSystemModel == 1)
                    {
                        #region MS文件
                        _strExportMSHeader = "";
                        //第一个记录列标题
                        _strExportMSHeader = _strExportMSHeader + _strAryMSHeader[0];
                        //剩余字段以逗号为间隔
                        for (int k = 1; k < _strAryMSHeader.Count(); k++)
                        {
                            _strExportMSHeader = _strExportMSHeader + "," + _strAryMSHeader[k];
                        }
                        #endregion
                    }
                }
                #endregion

                // Excel headers are CREATE TABLE statements. The first five columns get INTEGER,
                // INT, Date, INT and INT, and every later column gets VARCHAR(10); a list with
                // fewer than five titles throws and falls to the catch. Seven titles, for example,
                // give five typed columns and two VARCHAR(10) ones.
                if (PubParameterUnit.G_EXformatEXCEL == "excel")
                {
                    #region ODU文件
                    _strExportODUHeader = "";
                    _strExportODUHeader = _strExportODUHeader + "CREATE TABLE " + strODUTableName + "(";
                    _strExportODUHeader = _strExportODUHeader + "       [" + _strAryODUHeader[0] + "] INTEGER ";
                    _strExportODUHeader = _strExportODUHeader + "     , [" + _strAryODUHeader[1] + "]   INT";
                    // Column index 2 is declared as Date, which is why exTOexcel reformats the
                    // value at that index before inserting.
                    _strExportODUHeader = _strExportODUHeader + "     , [" + _strAryODUHeader[2] + "]   Date ";
                    _strExportODUHeader = _strExportODUHeader + "     , [" + _strAryODUHeader[3] + "]   INT ";
                    _strExportODUHeader = _strExportODUHeader + "     , [" + _strAryODUHeader[4] + "]   INT ";
                    for (int i = 5; i < _strAryODUHeader.Count(); i++)
                    {
                        _strExportODUHeader = _strExportODUHeader + "     , [" + _strAryODUHeader[i] + "]    VARCHAR(10) ";
                    }
                    _strExportODUHeader = _strExportODUHeader + "     )";
                    #endregion

                    #region IDU文件
                    _strExportIDUHeader = "";
                    _strExportIDUHeader = _strExportIDUHeader + "CREATE TABLE " + strIDUTableName + "(";
                    _strExportIDUHeader = _strExportIDUHeader + "       [" + _strAryIDUHeader[0] + "] INTEGER ";
                    _strExportIDUHeader = _strExportIDUHeader + "     , [" + _strAryIDUHeader[1] + "]   INT";
                    _strExportIDUHeader = _strExportIDUHeader + "     , [" + _strAryIDUHeader[2] + "]   Date ";
                    _strExportIDUHeader = _strExportIDUHeader + "     , [" + _strAryIDUHeader[3] + "]    INT ";
                    _strExportIDUHeader = _strExportIDUHeader + "     , [" + _strAryIDUHeader[4] + "]    INT ";
                    for (int j = 5; j < _strAryIDUHeader.Count(); j++)
                    {
                        _strExportIDUHeader = _strExportIDUHeader + "     , [" + _strAryIDUHeader[j] + "]    VARCHAR(10) ";
                    }
                    _strExportIDUHeader = _strExportIDUHeader + "     )";
                    #endregion

                    if (clsMonitor.m_intSystemModel == 1)
                    {
                        #region strMSHeader
                        _strExportMSHeader = "";
                        _strExportMSHeader = _strExportMSHeader + "CREATE TABLE " + strMSTableName + "(";
                        _strExportMSHeader = _strExportMSHeader + "       [" + _strAryMSHeader[0] + "] INTEGER ";
                        _strExportMSHeader = _strExportMSHeader + "     , [" + _strAryMSHeader[1] + "]   INT";
                        _strExportMSHeader = _strExportMSHeader + "     , [" + _strAryMSHeader[2] + "]   Date ";
                        _strExportMSHeader = _strExportMSHeader + "     , [" + _strAryMSHeader[3] + "]    INT ";
                        _strExportMSHeader = _strExportMSHeader + "     , [" + _strAryMSHeader[4] + "]    INT ";
                        for (int k = 5; k < _strAryMSHeader.Count(); k++)
                        {
                            _strExportMSHeader = _strExportMSHeader + "     , [" + _strAryMSHeader[k] + "]    VARCHAR(10) ";
                        }
                        _strExportMSHeader = _strExportMSHeader + "     )";
                        #endregion
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Fallback when the language data is missing or short: the headers are rebuilt
                // from each table's own schema.
                LogUnit.Logs.LogInfo("导出表头多语言配置有错误！", ex);
                //订阅服务器或捕捉到多语言错误按以下方法执行
                //获取表的分析数据
                DataTable Dt = new DataTable();//获取ODU表字段名及类型
                string strSqlQuery = "PRAGMA table_info([" + strODUTableName + "])";
                Dt = DBMethod.QueryRec(strSqlQuery);
                DataTable Dt1 = new DataTable();//获取IDU表字段名及类型
                string strSqlQuery1 = "PRAGMA table_info([" + strIDUTableName + "])";
                Dt1 = DBMethod.QueryRec(strSqlQuery1);
                DataTable Dt2 = new DataTable();//获取MS表字段名及类型
                // The MS schema is read only for system model 1, matching the header branches
                // above.
                if (clsMonitor.m_intSystemModel == 1)
                {
                    string strSqlQuery2 = "PRAGMA table_info([" + strMSTableName + "])";
                    Dt2 = DBMethod.QueryRec(strSqlQuery2);
                }
                #region
                // The CSV fallback uses the raw database column names; Rows[0] requires the table
                // to exist with at least one column, otherwise the exception leaves this method.
                if (PubParameterUnit.G_EXformatCSV == "csv")
                {                   
                        #region ODU文件
                        _strExportODUHeader = "";
                        //第一个记录列标题
                        _strExportODUHeader = _strExportODUHeader + Dt.Rows[0][1].ToString();
                        //剩余字段以逗号为间隔
                        for (int i = 1; i < Dt.Rows.Count; i++)
                        {
                            _strExportODUHeader = _strExportODUHeader + "," + Dt.Rows[i][1].ToString();
                        }
                        #endregion

                        #region IDU文件
                        _strExportIDUHeader = "";
                        //第一个记录列标题
                        _strExportIDUHeader = _strExportIDUHeader + Dt1.Rows[0][1].ToString();
                        //剩余字段以逗号为间隔
                        for (int j = 1; j < Dt1.Rows.Count; j++)
                        {
                            _strExportIDUHeader = _strExportIDUHeader + "," + Dt1.Rows[j][1].ToString();
                        }
                        #endregion
                        if (clsMonitor.m_intSystemModel == 1)
                        {
                            #region MS文件
                            _strExportMSHeader = "";
                            //第一个记录列标题
                            _strExportMSHeader = _strExportMSHeader + Dt2.Rows[0][1].ToString();
                            //剩余字段以逗号为间隔
                            for (int k = 1; k < Dt2.Rows.Count; k++)
                            {
                                _strExportMSHeader = _strExportMSHeader + "," + Dt2.Rows[k][1].ToString();
                            }
                            #endregion
                        }
                        
                    
                }
                #endregion

                #region
                // The Excel fallback copies each column's declared SQLite type into CREATE TABLE
                // unchanged, so those types must be ones the Excel provider accepts.
                if (PubParameterUnit.G_EXformatEXCEL == "excel")
                {
                    
                        #region ODU文件
                        _strExportODUHeader = "";
                        _strExportODUHeader = _strExportODUHeader + "CREATE TABLE " + strODUTableName + "(";
                        _strExportODUHeader = _strExportODUHeader + "  [" + Dt.Rows[0][1].ToString() + "]  " + Dt.Rows[0][2].ToString();
                        for (int i = 1; i < Dt.Rows.Count; i++)
                        {
                            _strExportODUHeader = _strExportODUHeader + ", [" + Dt.Rows[i][1].ToString() + "]  " + Dt.Rows[i][2].ToString();
                        }
                        _strExportODUHeader = _strExportODUHeader + "     )";
                        #endregion

                        #region IDU文件
                        _strExportIDUHeader = "";
                        _strExportIDUHeader = _strExportIDUHeader + "CREATE TABLE " + strIDUTableName + "(";
                        _strExportIDUHeader = _strExportIDUHeader + "  [" + Dt1.Rows[0][1].ToString() + "]  " + Dt1.Rows[0][2].ToString();
                        for (int j = 1; j < Dt1.Rows.Count; j++)
                        {
                            _strExportIDUHeader = _strExportIDUHeader + ", [" + Dt1.Rows[j][1].ToString() + "]  " + Dt1.Rows[j][2].ToString();
                        }
                        _strExportIDUHeader = _strExportIDUHeader + "     )";
                        #endregion
                        if (clsMonitor.m_intSystemModel == 1)
                        {
                            #region strMSHeader
                            _strExportMSHeader = "";
                            _strExportMSHeader = _strExportMSHeader + "CREATE TABLE " + strMSTableName + "(";
                            _strExportMSHeader = _strExportMSHeader + "  [" + Dt2.Rows[0][1].ToString() + "]  " + Dt2.Rows[0][2].ToString();
                            for (int k = 1; k < Dt2.Rows.Count; k++)
                            {
                                _strExportMSHeader = _strExportMSHeader + ", [" + Dt2.Rows[k][1].ToString() + "]  " + Dt2.Rows[k][2].ToString();
                            }
                            _strExportMSHeader = _strExportMSHeader + "     )";
                            #endregion
                        }

                    
                }
                #endregion
            }
        }

        /// <summary>
        /// 导出输出文件中记录的时间最小值和最大值
        /// </summary>
        /// <returns></returns>
        public string exportFileTimeDefault()
        {
            // Counts every row in each table, with no time filter, so the default window covers
            // all stored data.
            readrecnum("");
            string timeall = "";
            string oduMinTime = "";
            string oduMaxTime = "";
            string iduMinTime = "";
            string iduMaxTime = "";

            string strMinMs = "";
            string strMaxMs = "";
            // The result is "start,end": the latest of the tables' first timestamps and the
            // earliest of their last timestamps. For example, ODU 08:00–18:00 with IDU 09:00–17:30
            // gives 09:00 and 17:30. When no table has more than one row, an empty string is
            // returned.
            if ((odu > 1 || idu > 1 || ms > 1))
            {
                if (odu < 1)
                {
                    if (idu > 1)
                    {
                        // The first and last rows are read as ID 1 and ID equal to the row count,
                        // so this assumes IDs run from 1 up to the count with no gaps.
                        iduMinTime = readtime("select mDateTime from " + strIDUTableName + " where ID=1");
                        iduMaxTime = readtime("select mDateTime from " + strIDUTableName + " where ID=" + idu);
                        if (ms > 1)
                        {
                            //MS
                            strMinMs = readtime("select mDateTime from " + strMSTableName + " where ID=1");
                            strMaxMs = readtime("select mDateTime from " + strMSTableName + " where ID=" + ms);
                            timeall = timemax(iduMinTime, strMinMs) + "," + timemin(iduMaxTime, strMaxMs);
                        }
                        else
                        {
                            timeall = iduMinTime + "," + iduMaxTime;
                        }
                    }
                    else
                    {
                        timeall = strMinMs + "," + strMaxMs;
                    }
                }
                else if (odu > 1)
                {
                    //ODU
                    oduMinTime = readtime("select mDateTime from " + strODUTableName + " where ID=1");
                    oduMaxTime = readtime("select mDateTime from " + strODUTableName + " where ID=" + odu);
                    if (idu > 1)
                    {
                        //IDU
                        iduMinTime = readtime("select mDateTime from " + strIDUTableName + " where ID=1");
                        iduMaxTime = readtime("select mDateTime from " + strIDUTableName + " where ID=" + idu);
                        if (ms > 1)
                        {
                            //MS
                            strMinMs = readtime("select mDateTime from " + strMSTableName + " where ID=1");
                            strMaxMs = readtime("select mDateTime from " + strMSTableName + " where ID=" + ms);
                            timeall = timemax(oduMinTime, timemax(iduMinTime, strMinMs)) + "," + timemin(oduMaxTime, timemin(iduMaxTime, strMaxMs));
                        }
                        else
                        {
                            timeall = timemax(oduMinTime, iduMinTime) + "," + timemin(oduMaxTime, iduMaxTime);
                        }
                    }
                    else if (ms > 1)
                    {
                        //MS
                        strMinMs = readtime("select mDateTime from " + strMSTableName + " where ID=1");
                        strMaxMs = readtime("select mDateTime from " + strMSTableName + " where ID=" + ms);
                        timeall = timemax(oduMinTime, strMinMs) + "," + timemin(oduMaxTime, strMaxMs);
                    }
                    else
                    {
                        timeall = oduMinTime + "," + oduMaxTime;
                    }
                }

            }
            return timeall;
        }

        /// <summary>
        /// Final file paths, indexed by fid-1 and sized to match the 200-entry check arrays; the
        /// writers fill an entry before calling checkfile, which uses it in log messages.
        /// </summary>
        public static string[] strname = new string[200];

        /// <summary>
        /// 导出完检验方法
        /// </summary>  
        public bool checkfile(string filename, string sfid, string tablename,string strExpName)
        {

            // Result is true only when the re-read file matches the column and row counts the
            // writer recorded for this chunk.
            bool flag = false;
            // fid indexes 200-entry arrays at fid-1, so only values below 200 are checked; larger
            // values are logged and yield false.
            if (Convert.ToInt32(sfid) < 200)
            {
                // The CSV branch is chosen by an empty extension, which is what exTOcsv passes.
                if (PubParameterUnit.G_EXformatCSV == "csv" && string.IsNullOrEmpty(strExpName))
                {
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {

                        using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.GetEncoding("utf-8")))
                        {
                            String line;
                            string[] aryLine = null;
                            int coluNums = 0;
                            int lines = 0;
                            // The first line is the header, and its comma count gives the number
                            // of columns to compare with the database column count.
                            line = sr.ReadLine();//获取第一行数据，即为标题内容
                            aryLine = line.Split(',');
                            coluNums = aryLine.Length;
                            // checkcolus was filled by the writer from the DataTable column count
                            // of the same FrameNo range.
                            if (checkcolus[Convert.ToInt32(sfid) - 1] == coluNums)
                            {
                                // Counts data lines only, since the header was already read; 10000
                                // written rows plus the header give lines = 10000.
                                while ((line = sr.ReadLine()) != null)
                                {
                                    //实时数据库中的数据直接导出，不进行任何修改
                                    lines++;
                                }
                                // checkrows holds count(*) for the chunk's FrameNo range, so the
                                // file must contain exactly that many data lines.
                                if (checkrows[Convert.ToInt32(sfid) - 1] == lines)
                                {
                                    CommonUnit.LogUnit.Logs.LogInfo("------------------------------" + strname[Convert.ToInt32(sfid) - 1] + "文件校验成功！");
                                    flag = true;
                                }
                            }
                            else
                            {
                                CommonUnit.LogUnit.Logs.LogInfo("------------------------------" + strname[Convert.ToInt32(sfid) - 1] + "文件检验时发现数据不一致！");
                            }
                        }
                    }
                }
                // The Excel branch is chosen by a non-empty extension, which is what exTOexcel
                // passes, and opens the workbook with the same provider that wrote it.
                if (PubParameterUnit.G_EXformatEXCEL == "excel" && !string.IsNullOrEmpty(strExpName))
                {
                    string strConn="";
                    if (strExpName == "xlsx")
                        strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";Extended Properties='Excel 12.0 Xml;HDR=YES'";
                    else
                        strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0;Data Source=" + filename;
                    DataSet ds = new DataSet();
                    int intDataRows = 0;//行数
                    int intDataColus = 0;//列数
                    using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strConn))
                    {
                        conn.Open();
                        using (System.Data.OleDb.OleDbCommand cmd = conn.CreateCommand())
                        {
                            // The sheet is addressed by table name in brackets; a single row is
                            // enough to learn the column count.
                            cmd.CommandText = "select top 1 * from [" + tablename + "] ";
                            System.Data.OleDb.OleDbDataAdapter cmd1 = new System.Data.OleDb.OleDbDataAdapter(cmd);
                            cmd1.Fill(ds, tablename);
                            intDataColus = ds.Tables[0].Columns.Count;
                            // DataSet.Clear removes rows but keeps the table, so the next Fill
                            // writes into the same DataTable and adds a row_count column; Rows[0]
                            // is then the count row.
                            ds.Clear();
                            cmd.CommandText = "select count(*) as row_count from [" + tablename + "] ";
                            System.Data.OleDb.OleDbDataAdapter cmd2 = new System.Data.OleDb.OleDbDataAdapter(cmd);
                            cmd2.Fill(ds, tablename);
                            intDataRows = int.Parse(ds.Tables[0].Rows[0]["row_count"].ToString());
                        }
                    }
                    // Both counts must match; a mismatch in either is logged as inconsistent data
                    // and yields false.
                    if (checkcolus[Convert.ToInt32(sfid) - 1] == intDataColus && checkrows[Convert.ToInt32(sfid) - 1] == intDataRows)
                    {
                        CommonUnit.LogUnit.Logs.LogInfo("------------------------------" + strname[Convert.ToInt32(sfid) - 1] + "文件校验成功！");
                        flag = true;
                    }
                    else
                    {
                        CommonUnit.LogUnit.Logs.LogInfo("------------------------------" + strname[Convert.ToInt32(sfid) - 1] + "文件检验时发现数据不一致！");
                    }
                }
            }
            else
                CommonUnit.LogUnit.Logs.LogInfo("------------------------------文件检验时数组超界限！");
            return flag;
        }
        /// <summary>
        /// //杀死excel进程
        /// </summary>
        /// <param name="excel"></param>
        public static void Kill(Microsoft.Office.Interop.Excel.Application excel)
        {
            // Finds the process that owns the Excel application's main window through the Win32
            // GetWindowThreadProcessId call, then kills that process.
            try
            {
                IntPtr t = new IntPtr(excel.Hwnd);

                int k = 0;

                GetWindowThreadProcessId(t, out k);

                System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(k);

                p.Kill();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 根据查询方法全局变量赋值查询的数量
        /// </summary>
        /// <param name="id"></param>
        /// <param name="id1"></param>
        private void compute(string id, string id1)
        {
            //计算导出文件个数及余数
            if (Convert.ToInt32(id1) - Convert.ToInt32(id) > 0)
            {
                // Number of full files, taken from the inclusive FrameNo count. Example with
                // min 1, max 25000 and 10000 rows per file: 25000 / 10000 = 2.
                filesNum = (Convert.ToInt32(id1) - Convert.ToInt32(id) + 1) / _intExportRows;
                // Remainder of the inclusive span; in the existing example 25000 % 10000 = 5000,
                // which makes exportFileMain write one more file. These values are assigned only
                // when max is greater than min.
                filemodNum = (Convert.ToInt32(id1) - Convert.ToInt32(id) + 1) % _intExportRows;
            }
        }

        /// <summary>
        /// 获取两个时间最大值
        /// </summary>
        /// <param name="max1"></param>
        /// <param name="max2"></param>
        /// <returns></returns>
        public string timemax(string max1, string max2)
        {
            // Compares with Convert.ToDateTime in the current culture; an empty or unparsable
            // string throws FormatException. On a tie the second argument is returned.
            string timeMax = "";
            if (Convert.ToDateTime(max1) > Convert.ToDateTime(max2))
            {
                timeMax = max1;
            }
            else
            {
                timeMax = max2;
            }
            return timeMax;
        }

        /// <summary>
        /// //获取两个时间最小值
        /// </summary>
        /// <param name="min1"></param>
        /// <param name="min2"></param>
        /// <returns></returns>
        public string timemin(string min1, string min2)
        {
            // Same parsing rules as timemax; on a tie the second argument is returned.
            string timeMin = "";
            if (Convert.ToDateTime(min1) < Convert.ToDateTime(min2))
            {
                timeMin = min1;
            }
            else
            {
                timeMin = min2;
            }
            return timeMin;
        }
        /// <summary>
        /// 根据查询开始时间和结束时间查询相关表的数据记录起始和结束ID
        /// </summary>
        /// <param name="strSqlQuery1"></param>
        /// <param name="Types"></param>
        /// <returns></returns>
        public string readid(string strSqlQuery1, string Types)
        {
            // Returns the first cell of the first row as text, and "" when the query string is
            // empty, the result has no rows, the cell is NULL, or the query throws (the error is
            // logged).
            string strid = "";
            DataTable dt1 = new DataTable();
            if (!string.IsNullOrEmpty(strSqlQuery1))
            {
                try
                {
                    dt1.Clear();
                    LogUnit.Logs.LogInfo("--------------------------------------strSqlQuery1:" + strSqlQuery1);
                    dt1 = DBMethod.QueryRec(strSqlQuery1);
                    LogUnit.Logs.LogInfo("--------------------------------------dt1.Rows:" + dt1.Rows.Count);
                    if (dt1.Rows.Count > 0)
                        strid = dt1.Rows[0][0].ToString();
                    LogUnit.Logs.LogInfo("--------------------------------------id:" + strid);
                }
                catch (Exception ex)
                {
                    LogUnit.Logs.LogInfo("导出数据记录ID读取异常.", ex);
                }
            }
            return strid;
        }
        /// <summary>
        /// 根据指定数据ID查询时间
        /// </summary>
        /// <param name="strSqlQuery1"></param>
        /// <returns></returns>
        public string readtime(string strSqlQuery1)
        {
            // Returns the text from DBMethod.QueryRecDT, or "" when the query is empty or throws.
            string strtime = "";
            if (!string.IsNullOrEmpty(strSqlQuery1))
            {
                try
                {
                    strtime = DBMethod.QueryRecDT(strSqlQuery1);
                    LogUnit.Logs.LogInfo("--------------------------------------time :" + strtime);
                }
                catch (Exception ex)
                {
                    LogUnit.Logs.LogInfo("导出数据记录时间异常.", ex);
                }
            }
            return strtime;
        }
        /// <summary>
        /// 读取查询表的记录数
        /// </summary>
        public void readrecnum(string time)
        {
            // Mode "" counts all rows of all three tables, for exportFileTimeDefault; mode "time"
            // counts only rows inside the chosen window, for exportFileMain. Any other value
            // changes nothing.
            if (time == "")
            {
                try
                {
                    string strTimeQery = "";

                    strTimeQery = "select count(*) from " + strODUTableName + "" ?? "";
                    odu = Convert.ToInt32(DBMethod.QueryRecInt(strTimeQery));
                    LogUnit.Logs.LogInfo("--------------------------------------odu:" + odu);
                    strTimeQery = "select count(*) from " + strIDUTableName + "" ?? "";
                    idu = Convert.ToInt32(DBMethod.QueryRecInt(strTimeQery));
                    LogUnit.Logs.LogInfo("--------------------------------------idu:" + idu);
                    strTimeQery = "select count(*) from " + strMSTableName + "" ?? "";
                    ms = Convert.ToInt32(DBMethod.QueryRecInt(strTimeQery));
                    LogUnit.Logs.LogInfo("--------------------------------------ms:" + ms);
                }
                catch (Exception ex)
                {
                    LogUnit.Logs.LogInfo("导出数据记录数读取异常.", ex);
                }
            }
            if (time == "time")
            {
                // Counts are zeroed first so a type that is not selected stays 0, and
                // exportFileMain's "> 1" tests then skip it.
                odu = 0;
                idu = 0;
                ms = 0;
                try
                {
                    if (PubParameterUnit.G_EXtypesODU == "odu")
                    {
                        // Inclusive on both ends, matching the start and end used for the FrameNo
                        // bounds in exportFileMain.
                        string strSqlQuery = "select count(*) from " + strODUTableName + " where mdatetime>='" +
                                             funSqlText(PubParameterUnit.G_EXTimeSTART) + "' and mdatetime<='" +
                                             funSqlText(PubParameterUnit.G_EXTimeEND) + "'";
                        odu = Convert.ToInt32(DBMethod.QueryRecInt(strSqlQuery));
                        CommonUnit.LogUnit.Logs.LogInfo("----------------记录数： " + odu);
                    }
                    if (PubParameterUnit.G_EXtypesIDU == "idu")
                    {
                        string strSqlQuery = "select count(*) from " + strIDUTableName + " where mdatetime>='" +
                                             funSqlText(PubParameterUnit.G_EXTimeSTART) + "' and mdatetime<='" +
                                             funSqlText(PubParameterUnit.G_EXTimeEND) + "'";
                        idu = Convert.ToInt32(DBMethod.QueryRecInt(strSqlQuery));
                        CommonUnit.LogUnit.Logs.LogInfo("----------------记录数： " + idu);
                    }
                    if (PubParameterUnit.G_EXtypesMS == "ms")
                    {
                        string strSqlQuery = "select count(*) from " + strMSTableName + " where mdatetime>='" +
                                     funSqlText(PubParameterUnit.G_EXTimeSTART) + "' and mdatetime<='" +
                                     funSqlText(PubParameterUnit.G_EXTimeEND) + "'";
                        ms = Convert.ToInt32(DBMethod.QueryRecInt(strSqlQuery));
                        CommonUnit.LogUnit.Logs.LogInfo("----------------记录数： " + ms);
                    }
                }
                catch (Exception ex)
                {
                    LogUnit.Logs.LogInfo("导出数据记录数读取异常.", ex);
                }
            }
        }

        /// <summary>
        /// 分段查询csv
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="flagopen"></param>
        /// <param name="tn"></param>
        /// <param name="strFrameNoStart"></param>
        /// <param name="strFrameNoEnd"></param>
        /// <param name="fid"></param>
        /// <param name="strHeader"></param>
        /// <param name="strFileNameDateTime"></param>
        /// <returns></returns>
        private bool exTOcsv(string filename, string flagopen, string tn, string strFrameNoStart, string strFrameNoEnd, string fid, string strHeader, string strFileNameDateTime)
        {
            // Writes one CSV chunk to a temporary file, checks it with checkfile, then moves it to
            // the final timestamped name; exceptions while writing are rethrown to the caller.
            bool flag = false;
            // fid must stay below 200 because it indexes the 200-entry check and name arrays at
            // fid-1.
            if (Convert.ToInt32(fid) < 200)
            {
                //1判断文件是否被占用
                if (File.Exists(filename))
                {
                    // An existing temporary file is probed for a read/write open before it is
                    // replaced.
                    IntPtr vHandle = _lopen(filename, OF_READWRITE | OF_SHARE_DENY_NONE);
                    if (vHandle == HFILE_ERROR)
                    {
                        CloseHandle(vHandle);
                        CommonUnit.LogUnit.Logs.LogInfo("------------------------------文件被占用！");
                        return true;
                    }
                    // The old temporary file must be deleted, because the writer below opens with
                    // FileMode.CreateNew, which throws if the file exists.
                    CloseHandle(vHandle);
                    File.Delete(filename);
                }
                DataTable dataTable = new DataTable();
                dataTable.Clear();
                // Only the column count of this result is used, so at most ten rows are fetched.
                string strSqlQuery2 = "select *  from " + tn + " where FrameNo>=" + strFrameNoStart + " and FrameNo<=" + strFrameNoEnd + " limit 10";
                dataTable = DBMethod.QueryRec(strSqlQuery2);
                //4获取校验列数
                checkcolus[Convert.ToInt32(fid) - 1] = dataTable.Columns.Count;
                //5获取校验行数获取最大ID和最小ID
                dataTable.Clear();
                // One aggregate row for the FrameNo range: the row count for the check, plus the
                // smallest and largest ID, which set the ID range the body is read by.
                string strSqlQueryCheck = "select count(*) row_count, max(id) max_id, min(id) min_id  from " + tn + " where FrameNo>=" + strFrameNoStart + " and FrameNo<=" + strFrameNoEnd;
                dataTable = DBMethod.QueryRec(strSqlQueryCheck);
                // Stored so checkfile can compare the data lines in the file against this count.
                checkrows[Convert.ToInt32(fid) - 1] = int.Parse(dataTable.Rows[0]["row_count"].ToString());

                // Empty range: min(id) is NULL and the string is "", so no rows are read and only
                // the header is written.
                int intMinID;
                int intMaxID = -1;
                if (int.TryParse(dataTable.Rows[0]["min_id"].ToString(), out intMinID))
                    intMaxID = int.Parse(dataTable.Rows[0]["max_id"].ToString());
                StringBuilder strinb1 = new StringBuilder();
                StringBuilder strinb = new StringBuilder();
                try
                {
                    // UTF-8 from GetEncoding writes a byte order mark; checkfile reads with the
                    // same encoding, so the mark does not end up in the first header name.
                    using (StreamWriter sw = new StreamWriter(new FileStream(filename, System.IO.FileMode.CreateNew), System.Text.Encoding.GetEncoding("utf-8")))
                    {
                        try
                        {
                            //写入文件头
                            sw.WriteLine(strHeader);
                            //4 校验通过，则进行数据写入（每次写入1万行数据，提高导出速度）
                            int intFileCount = (intMaxID - intMinID + 1) / 10000;
                            // Rows are fetched in ID batches of 10000, separate from the file
                            // size. IDs 101..10600 give a span of 10500: one full batch plus 500,
                            // so two queries for 101–10100 and 10101–10600. With an empty range
                            // (min 0, max -1) the span is 0 and no batch runs.
                            int intSingleFileCount = (intMaxID - intMinID + 1) % 10000;
                            //处理余数
                            if (intSingleFileCount > 0)
                            {
                                // A partial last batch adds one query, and that query uses the
                                // remainder as its size.
                                intFileCount = intFileCount + 1;
                            }
                            else
                            {
                                // With no remainder the last batch is a full 10000.
                                intSingleFileCount = 10000;
                            }
                            int intMinEnd = intMinID;//每批数据的ID范围
                            for (int i = 1; i <= intFileCount; i++)
                            {
                                int intTmpCount = 0;//每次读取数量

                                if (i == intFileCount)
                                    intTmpCount = intSingleFileCount;
                                else
                                    intTmpCount = 10000;
                                // Inclusive batch end; the first batch above ends at 101 + 10000 -
                                // 1 = 10100.
                                int intMaxEnd = intMinEnd + intTmpCount - 1;
                                //查询数据库    
                                dataTable.Clear();
                                // Each batch is a separate query, so at most 10000 rows are in
                                // memory at a time.
                                string strHex = "select * from " + tn + " where ID >= " + intMinEnd + " and ID <= " + intMaxEnd + "";
                                dataTable = DBMethod.QueryRec(strHex);
                                //按行将记录存储在数组
                                string[] strArrayValue = new string[dataTable.Rows.Count];
                                for (int intValue = 0; intValue < dataTable.Rows.Count; intValue++)
                                {
                                    // The builder is reused for every row and emptied before each
                                    // one.
                                    strinb1.Remove(0, strinb1.Length);
                                    //按列将记录存储在StringBuilder中
                                    for (int j = 0; j <= dataTable.Columns.Count - 1; j++)
                                    {
                                        // Each value is written as its ToString() text, joined by
                                        // commas with no quoting.
                                        strinb1.Append(dataTable.Rows[intValue][j].ToString());
                                        strinb1.Append(",");
                                    }
                                    // Drops the trailing comma added after the last column.
                                    strinb1.Remove(strinb1.Length - 1, 1);
                                    //一行数据查询完成，将其写入csv
                                    sw.WriteLine(strinb1);
                                }
                                //下1万行的起始位置递增
                                intMinEnd = intMinEnd + 10000;
                            }
                        }
                        catch (Exception e)
                        {
                            // Rethrown with only the message text; the finally still closes the
                            // writer first, and the outer catch passes the exception on to
                            // DeleComplete through EndInvoke.
                            throw new Exception(e.Message);
                        }
                        finally
                        {
                            // Closing flushes buffered rows to disk before checkfile re-reads the
                            // file.
                            sw.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);
                }
                // Final path is folder\table-timestamp-fid.csv, for example
                // ExportIDU_Table-<timestamp>-3.csv for the third IDU chunk.
                strname[Convert.ToInt32(fid) - 1] = PubParameterUnit.G_EXPath + "\\" + tn + "-" + strFileNameDateTime + "-" + fid + ".csv";
                // Empty table and extension arguments select checkfile's CSV branch.
                if (checkfile(filename, fid, "", ""))
                {
                    //csv文件重命名保存目标位置
                    if (File.Exists(strname[Convert.ToInt32(fid) - 1]))
                    {
                        //删除csv文件
                        IntPtr vHandle = _lopen(strname[int.Parse(fid) - 1], OF_READWRITE | OF_SHARE_DENY_NONE);
                        // If an older final file with the same name is held open, the new
                        // temporary file is deleted and the chunk fails.
                        if (vHandle == HFILE_ERROR)
                        {
                            CloseHandle(vHandle);
                            CommonUnit.LogUnit.Logs.LogInfo("------------------------------文件被占用！");
                            File.Delete(filename);
                            return flag;
                        }
                        CloseHandle(vHandle);
                        // Replace by deleting the old final file, copying the temporary file to
                        // its name, and removing the temporary file.
                        File.Delete(strname[int.Parse(fid) - 1]);
                        //复制csv文件
                        File.Copy(filename, strname[int.Parse(fid) - 1]);
                        File.Delete(filename);
                        return flag = true;
                    }
                    else
                    {
                        // No earlier final file, so the temporary file is copied straight to the
                        // final name and then removed.
                        File.Copy(filename, strname[Convert.ToInt32(fid) - 1]);
                        File.Delete(filename);
                        return flag = true;
                    }
                }
            }
            else
            {
                // fid of 200 or more writes nothing and returns false.
                CommonUnit.LogUnit.Logs.LogInfo("------------------------------文件名称时数组超界限！");
            }
            return flag;
        }

        /// <summary>
        /// 分段查询excel
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="openflag"></param>
        /// <param name="tn"></param>
        /// <param name="strFrameNoStart"></param>
        /// <param name="strFrameNoEnd"></param>
        /// <param name="fid"></param>
        /// <param name="sqlCreate"></param>
        /// <param name="strExpName"></param>
        /// <param name="strFileNameDateTime"></param>
        /// <returns></returns>
        private bool exTOexcel(string filename, string openflag, string tn, string strFrameNoStart, string strFrameNoEnd, string fid, string sqlCreate, string strExpName, string strFileNameDateTime)
        {
            // Writes one Excel chunk through OLE DB, creating the sheet with sqlCreate and
            // inserting row by row, then checks and renames it like the CSV path.
            bool flag = false;

            if (Convert.ToInt32(fid) < 200)
            {
                //1判断文件是否存在
                if (File.Exists(filename))
                {
                    // If an existing temporary workbook cannot be opened for read/write, this
                    // chunk fails without writing.
                    IntPtr vHandle = _lopen(filename, OF_READWRITE | OF_SHARE_DENY_NONE);
                    if (vHandle == HFILE_ERROR)
                    {
                        CloseHandle(vHandle);
                        CommonUnit.LogUnit.Logs.LogInfo("------------------------------文件被占用！");
                        return flag;
                    }
                    CloseHandle(vHandle);
                    // The old temporary workbook is removed so CREATE TABLE starts on a fresh
                    // file.
                    File.Delete(filename);
                    CommonUnit.LogUnit.Logs.LogInfo("------------------------------ " + filename + " 文件已被删除！");
                }

                DataTable dataTable = new DataTable();
                dataTable.Clear();
                // Only the column count of this result is used, so at most ten rows are fetched.
                string strSqlQuery2 = "select *  from " + tn + " where FrameNo>=" + strFrameNoStart + " and FrameNo<=" + strFrameNoEnd + " limit 10";
                dataTable = DBMethod.QueryRec(strSqlQuery2);
                //4获取校验列数
                checkcolus[Convert.ToInt32(fid) - 1] = dataTable.Columns.Count;
                //5获取校验行数获取最大ID和最小ID
                dataTable.Clear();
                string strSqlQueryCheck = "select count(*) row_count, max(id) max_id, min(id) min_id  from " + tn + " where FrameNo>=" + strFrameNoStart + " and FrameNo<=" + strFrameNoEnd;
                dataTable = DBMethod.QueryRec(strSqlQueryCheck);
                // Stored so checkfile can compare the sheet's count(*) with it.
                checkrows[Convert.ToInt32(fid) - 1] = int.Parse(dataTable.Rows[0]["row_count"].ToString());

                // For an empty FrameNo range min_id is empty and int.Parse throws FormatException
                // here, outside the try block, so the exception reaches DeleComplete and the
                // export reports failure.
                int intMinId = int.Parse(dataTable.Rows[0]["min_id"].ToString());
                int intMaxId = int.Parse(dataTable.Rows[0]["max_id"].ToString());
                StringBuilder strinb1 = new StringBuilder();
                StringBuilder strinb = new StringBuilder();
                //3创建表
                if (dataTable != null)
                {
                    try
                    {
                        ExportServer.subCheckOleDb();
                        String strConn;
                        // The extension chosen in exportFileMain picks the provider: ACE with
                        // Excel 12.0 Xml for .xlsx, Jet with Excel 8.0 for .xls.
                        if (strExpName == "xlsx")
                            strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";Extended Properties='Excel 12.0 Xml;HDR=YES'";
                        else
                            strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0;Data Source=" + filename;
                        using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strConn))
                        {
                            conn.Open();
                            // CREATE TABLE makes a sheet named after the table, with the header
                            // titles as column names; the INSERTs below and checkfile use the same
                            // table name.
                            OleDbCommand createCmd = new OleDbCommand(sqlCreate, conn);
                            createCmd.ExecuteNonQuery();

                            //实际导出行数
                            int intFileCount = (intMaxId - intMinId + 1) / 10000;
                            // Same 10000-ID batching as exTOcsv; for example IDs 1..500 give one
                            // batch of 500.
                            int intSingleFileCount = (intMaxId - intMinId + 1) % 10000;
                            //处理余数
                            if (intSingleFileCount > 0)
                            {
                                intFileCount = intFileCount + 1;
                            }
                            else
                            {
                                intSingleFileCount = 10000;
                            }
                            int intMinEnd = intMinId;//每批数据的ID范围
                            for (int i = 1; i <= intFileCount; i++)
                            {
                                int intTmpCount = 0;//每次读取数量

                                if (i == intFileCount)
                                    intTmpCount = intSingleFileCount;
                                else
                                    intTmpCount = 10000;
                                // Inclusive batch end; the batch covers intTmpCount consecutive
                                // IDs.
                                int intMaxEnd = intMinEnd + intTmpCount - 1;
                                //查询数据库    
                                dataTable.Clear();
                                string strHex = "select * from " + tn + " where ID >= " + intMinEnd + " and ID <= " + intMaxEnd + "";
                                // Each batch is a separate query, so at most 10000 rows are in
                                // memory at a time.
                                dataTable = DBMethod.QueryRec(strHex);
                                //按行将记录存储在数组
                                String[] SQLlinqes = new String[dataTable.Rows.Count];
                                for (int intValue = 0; intValue < dataTable.Rows.Count; intValue++)
                                {
                                    string strinbValue = "";
                                    //按列将记录存储在StringBuilder中
                                    for (int j = 0; j < dataTable.Columns.Count; j++)
                                    {
                                        // Index 2 is the column declared Date in the CREATE TABLE,
                                        // so it is parsed in the current culture and rewritten as
                                        // yyyy-MM-dd HH:mm:ss; a value that cannot be parsed
                                        // throws and the outer catch returns false.
                                        if (j == 2)
                                        {
                                            // 时间格式标准化
                                            strinbValue += ("'" + DateTime.Parse(dataTable.Rows[intValue][j].ToString()).ToString("yyyy-MM-dd HH:mm:ss") + "',");
                                        }
                                        else
                                            strinbValue += ("'" + dataTable.Rows[intValue][j].ToString().Replace("'", "''") + "',");
                                    }
                                    // Drops the trailing comma, giving for example INSERT INTO t
                                    // VALUES('1','5',...).
                                    SQLlinqes[intValue] = "INSERT INTO " + tn + " VALUES(" + strinbValue.Substring(0, strinbValue.Length - 1) + ")";
                                }
                                try
                                {
                                    // One ExecuteNonQuery per row, reusing the command created for
                                    // CREATE TABLE.
                                    for (int intRow = 0; intRow < dataTable.Rows.Count; intRow++)
                                    {
                                        createCmd.CommandText = SQLlinqes[intRow];
                                        createCmd.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed insert closes the connection and fails this chunk;
                                    // the partly written temporary file stays until the next
                                    // export deletes it.
                                    conn.Close();
                                    CommonUnit.LogUnit.Logs.LogInfo("Excel写入异常.", ex);
                                    return flag;
                                }
                                //下1万行的起始位置递增
                                intMinEnd = intMinEnd + 10000;
                            }
                            // Closing releases the workbook so checkfile can open it with its own
                            // connection.
                            conn.Close();
                        }
                        // Final path is folder\table-timestamp-fid.ext.
                        strname[Convert.ToInt32(fid) - 1] = PubParameterUnit.G_EXPath + "\\" + tn + "-" + strFileNameDateTime + "-" + fid + "." + strExpName;
                        // Passing the table name and extension selects checkfile's Excel branch,
                        // which reads the sheet named tn.
                        if (checkfile(filename, fid, tn,strExpName))
                        {
                            //excel文件重命名保存目标位置
                            if (File.Exists(strname[Convert.ToInt32(fid) - 1]))
                            {
                                //删除excel文件
                                IntPtr vHandle = _lopen(strname[int.Parse(fid) - 1], OF_READWRITE | OF_SHARE_DENY_NONE);
                                // If an older final file with the same name is held open, the new
                                // temporary file is deleted and the chunk fails.
                                if (vHandle == HFILE_ERROR)
                                {
                                    CloseHandle(vHandle);
                                    CommonUnit.LogUnit.Logs.LogInfo("------------------------------文件被占用！");
                                    File.Delete(filename);
                                    return flag;
                                }
                                CloseHandle(vHandle);
                                // Replace by deleting the old final file, copying the temporary
                                // workbook to its name, and removing the temporary file.
                                File.Delete(strname[int.Parse(fid) - 1]);
                                //复制Excel文件
                                File.Copy(filename, strname[int.Parse(fid) - 1]);
                                File.Delete(filename);
                                return true;
                            }
                            else
                            {
                                // No earlier final file, so the temporary workbook is copied
                                // straight to the final name and then removed.
                                File.Copy(filename, strname[Convert.ToInt32(fid) - 1]);
                                File.Delete(filename);
                                return true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors from the provider, CREATE TABLE, date parsing or file moves are
                        // logged, and the chunk returns false.
                        CommonUnit.LogUnit.Logs.LogInfo("导出excel异常！", e);
                    }
                }
            }
            else
            {
                // fid of 200 or more writes nothing and returns false.
                CommonUnit.LogUnit.Logs.LogInfo("------------------------------文件名称时数组超界限！");
            }
            return flag;
        }
        
    }
}
