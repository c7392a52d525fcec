/*
 * Exports the table held in clsMsMonitorData.tableMSMonitorData to a timestamped file under
 * PubParameterUnit.G_EXPath, as CSV or as an Excel 8.0 workbook, chosen by the G_EXformatCSV and
 * G_EXformatEXCEL settings. exportFileDele starts exportFileMain on a thread-pool thread through a
 * delegate's BeginInvoke. exportFileMain builds the path, calls exTOcsv or exTOexcel, and turns
 * the bool result into "true" or "false". DeleComplete runs when that work ends, collects the
 * string with EndInvoke and shows a message chosen from the result and the format. Before writing,
 * both exporters probe any existing file with _lopen and delete it only if it could be opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using CommonUnit;
using Model;
using CommonUnit.LogUnit;
using Model.Enum;
using System.Data;
using System.Data.OleDb;
using CommonUnit.ControlUnit.Language;

namespace BLL
{
    public class MSExportFiles
    {
        //异步方法调用，异步委托书名
        public delegate string ExfDele(string flagopen);
        /// <summary>
        /// _lopen opens an existing file and returns HFILE_ERROR (-1) when it cannot; the exporters
        /// use it only as a probe for a file held by another process, closing the handle right
        /// after.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// Combined with OF_SHARE_DENY_NONE the probe asks for read-write access (2 | 0x40 = 0x42)
        /// while denying nothing to other openers.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        public readonly IntPtr HFILE_ERROR = new System.IntPtr(-1);
        /// <summary>
        /// Excel数据处理是一个耗时的过程，此函数是数据导出是的主函数，采用异步方法调用。
        /// </summary>
        /// <param name="flagopen">导出号</param>
        public void exportFileDele(string flagopen)
        {
            Logs.LogInfo("------------------------------进入导出程序");
            //异步方法调用，并指定其回调方法。
            ExfDele dc = new ExfDele(exportFileMain);
            AsyncCallback callback = new AsyncCallback(DeleComplete);
            int flag = 10000;
            // The call returns at once; exportFileMain then runs on a thread-pool thread and
            // DeleComplete is invoked when it finishes, whether it returned or threw.
            IAsyncResult ia = dc.BeginInvoke("", callback, flag);
        }
        /// <summary>
        /// 导出文件的异步方法回调方法，根据导出结果显示提示信息。
        /// </summary>
        /// <param name="result">IAsyncResult的接口：提供有关异步操作状态的信息。
        /// IAsyncResult接口指示某个异步操作是否已完成，并提供用于等待该操作完成的各种方法。 </param>
        public void DeleComplete(IAsyncResult result)
        {
            // The AsyncResult carries the delegate instance that was started, and EndInvoke must
            // be called on that same instance.
            ExfDele df = (ExfDele)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
            string iResult;
            try
            {
                // EndInvoke returns exportFileMain's string or rethrows its exception here; any
                // exception is logged and handled like a failed export.
                iResult = df.EndInvoke(result);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("导出异常.", ex);
                iResult = "false";
            }
            // exportFileMain returns null when neither format setting matched, so no file was
            // written.
            if (iResult == null)
            {
                PubMethodUnit.ShowMessageBox(E_MessageBox.OK, LanguageUnit.GetLanguageErrorMessage("4005"));
            }
            else if (iResult == "true")
            {
                // The two format checks are independent, so when both settings are set both
                // messages are shown.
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
        /// <summary>
        /// 写数据文件的主要程序，根据导出格式调用csv或excel的导出函数
        /// </summary>
        /// <param name="flagopen"></param>
        /// <returns></returns>
        public string exportFileMain(string flagopen)
        {
            //初始化返回值为“空”
            string a = null;
            //获取URL路径，也就是文件放置的路径
            string pathurl = PubParameterUnit.G_EXPath;
            DateTime dt = DateTime.Now;
            // Hour and minute are not zero-padded, so 9:05 gives the suffix "-9-5"; two exports
            // within the same minute get the same name, and the exporter then replaces the earlier
            // file.
            string time = dt.ToString("yyyy-MM-dd") + "-" + dt.Hour.ToString() + "-" + dt.Minute.ToString();
            if (PubParameterUnit.G_EXformatCSV == "csv")//判断是否为csv格式
            {
                pathurl += "\\" + time + ".csv";                
                // bool.ToString gives "True", lowered to "true" so DeleComplete's comparison
                // matches.
                a = (exTOcsv(pathurl)).ToString().ToLower();
            }
            // This check also runs after a CSV export; when both settings are set, the Excel
            // result overwrites a and is the one reported.
            if (PubParameterUnit.G_EXformatEXCEL == "excel")//判断是否为excel格式
            {
                Logs.LogInfo("--------------------------------------导出excel开始");
                // The path is rebuilt from G_EXPath rather than appended to, because pathurl may
                // already hold the .csv name.
                pathurl = PubParameterUnit.G_EXPath + "\\" + time + ".xls";
                a = (exTOexcel(pathurl)).ToString().ToLower();
            }
            return a;
        }


        /// <summary>
        /// 该函数是导出csv报表的程序函数
        /// 输入：filename  就是报表全路径和名字
        /// 输出：数据是否写入成功
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private bool exTOcsv(string filename)
        {
            //新建一个返回值初始值为假
            bool b = false;
            //构建两个字符制造器
            StringBuilder sb_colume = new StringBuilder();//用来定义列名字与列名字之间的
            //分隔符为逗号
            StringBuilder sb_rows = new StringBuilder();//用来行多内容与内容之间的分隔符为逗号
            //遍历指标
            int i = 0;
            //打开查询好的数据到一个datatable里面。
            DataTable dtMSlist = clsMsMonitorData.tableMSMonitorData;
            //开始文件判断
            //如果这个文件存在  就删除重新写一个出来
            //判断文件是否存在

            if (System.IO.File.Exists(filename))
            {
                // The handle is opened only to test access and is closed on both branches.
                IntPtr vHandle = _lopen(filename, OF_READWRITE | OF_SHARE_DENY_NONE);

                if (vHandle == HFILE_ERROR)
                {
                    CloseHandle(vHandle);
                    //文件被占用函数
                    Logs.LogInfo("------------------------------文件被占用！");
                    return true;
                }
                CloseHandle(vHandle);
                // Deleting first is needed because the FileStream below uses FileMode.CreateNew,
                // which throws when the file exists.
                System.IO.File.Delete(filename);
            }
            //创建文件
            try
            {
                // Encoding.GetEncoding("utf-8") writes a byte-order mark at the start of the file.
                using (StreamWriter sw = new StreamWriter(new FileStream(filename, FileMode.CreateNew), Encoding.GetEncoding("utf-8")))//创建并打开csv文件
                {
                    try
                    {

                        //写列名
                        for (i = 0; i <= dtMSlist.Columns.Count - 1; i++)//dtlist.Columns这个是一个table的列的集合，Columns.Count求取列的总数，ColumnName求点钱列的名字
                        {
                            // Names are joined with commas as they stand; columns A and B give the
                            // header line "A,B".
                            sb_colume.Append(dtMSlist.Columns[i].ColumnName);
                            sb_colume.Append(",");
                        }
                        // Drops the trailing comma; with zero columns Length is 0, Remove(-1, 1)
                        // throws, and the export ends as a failure.
                        sb_colume.Remove(sb_colume.Length - 1, 1);//用事去除最后多余出来的逗号
                        sw.WriteLine(sb_colume);//写列名进入文本，将sb_colume的值复制给sw，然后用sw进行写入
                        //写内容
                        foreach (DataRow row in dtMSlist.Rows)
                        {
                            // One builder is reused for all rows, so it is emptied before each
                            // row.
                            sb_rows.Remove(0, sb_rows.Length);//清空上一行的内容
                            for (i = 0; i <= dtMSlist.Columns.Count - 1; i++)
                            {
                                sb_rows.Append(row[i].ToString());
                                sb_rows.Append(",");
                            }
                            sb_rows.Remove(sb_rows.Length - 1, 1);//用事去除最后多余出来的逗号
                            sw.WriteLine(sb_rows);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is carried on; the outer catch wraps it again and it
                        // reaches DeleComplete through EndInvoke, which reports failure.
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        sw.Close();
                    }
                }
                //如果你好不容易做完了这个文件那就把B置为真，证明他成功了
                b = true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            //返回真假
            return b;
        }
        #region
        //建表语句
        public static string MSTable = @"CREATE TABLE MSInfo_Table(MSNumber VarChar 
                                                , OverFlag   INT
                                                , MSIDUAddress   VarChar
                                                , IDUT2B1   VarChar
                                                , IDUT2B2   VarChar
                                                , ToMSIDUAddress   VarChar
                                                , ToIDUT2B1   VarChar
                                                , ToIDUT2B2   VarChar
                                                , ToResult   VarChar                                               
                                                )";

        /// <summary>
        /// 该函数是导出excel报表的程序函数，生成2003格式的excel报表
        /// 输入：filename 报表全路径和名字
        /// 输出：数据是否写入成功
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private bool exTOexcel(string filename)
        {
            // False is returned on every exit except the two successful copies: null table, locked
            // file, or any exception.
            bool b = false;
            //对录入的文件进行清空操作
            DataTable dtMSlist = clsMsMonitorData.tableMSMonitorData;
            
            StringBuilder val1 = new StringBuilder();
            StringBuilder val = new StringBuilder();
            //判断是否存在这个文件
            if (System.IO.File.Exists(filename))
            {
                IntPtr vHandle = _lopen(filename, OF_READWRITE | OF_SHARE_DENY_NONE);

                if (vHandle == HFILE_ERROR)
                {
                    CloseHandle(vHandle);
                    //文件被占用函数
                    Logs.LogInfo("------------------------------文件被占用！");
                    return b;
                }
                CloseHandle(vHandle);
                //如果文件存在就删除，文件的名字是可以重复的
                System.IO.File.Delete(filename);
                Logs.LogInfo("------------------------------ " + filename + " 文件已被删除！");
            }
            // With a null table nothing is written and false is returned, which DeleComplete
            // reports as a failed Excel export.
            if (dtMSlist != null)
            {
                string s = null;
                try
                {
                    ExportServer.subCheckOleDb();

                    //数据库的名字
                    string tableName = "MSInfo_Table";
                    //连接字符串
                    String conStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0;Data Source=" + filename;
                    // Through the Jet provider with Excel 8.0 properties, filename is the workbook
                    // this connection writes into; it is only a working file, copied to its final
                    // name below.
                    using (OleDbConnection olecon = new OleDbConnection(conStr))
                    {
                        //new一个sql数据对象
                        string[] sqlStr = new string[dtMSlist.Rows.Count];

                        //生成插入语句，数据以参数方式传入
                        //如果不进行列的设定的话会按照默认的写入数据库里面去
                        for (int i = 0; i < dtMSlist.Rows.Count; i++)
                        {
                            for (int j = 0; j < dtMSlist.Columns.Count; j++)
                            {
                                // s starts as null, and null plus "?," is "?,"; three columns give
                                // "INSERT INTO MSInfo_Table VALUES(?,?,?)", and every row gets the
                                // same text.
                                s = s + "?,";
                            }
                            sqlStr[i] = "INSERT INTO " + tableName + " VALUES(" +
                                                                s.Substring(0, s.Length - 1) + ")";

                            // Reset to empty so the next row's markers do not accumulate onto this
                            // one.
                            s = "";
                        }
                        //建表
                        OleDbCommand oleCom = new OleDbCommand(MSTable, olecon);
                        //打开数据库
                        olecon.Open();
                        //执行
                        try
                        {
                            // Creates the MSInfo_Table sheet from MSTable, which declares nine
                            // columns; the inserts fill them by position, so the DataTable's
                            // columns must match that count and order.
                            oleCom.ExecuteNonQuery();
                            for (int i = 0; i < dtMSlist.Rows.Count; i++)
                            {
                                oleCom.CommandText = sqlStr[i];
                                // The command is reused, so each row's parameters are cleared;
                                // OleDb binds ? markers by position, so values are added in column
                                // order and the name "?" does not matter.
                                oleCom.Parameters.Clear();
                                for (int j = 0; j < dtMSlist.Columns.Count; j++)
                                {
                                    // Every value goes in as its ToString text, whatever the
                                    // DataTable column type.
                                    oleCom.Parameters.AddWithValue("?", dtMSlist.Rows[i][j].ToString());
                                }
                                oleCom.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("Excel写入异常.", ex);
                            olecon.Close();
                            // A failed create or insert is logged and reported as false; the
                            // working workbook at filename is left in place.
                            return b;
                        }
                        finally
                        {
                            // Closing releases the workbook so it can be copied and deleted below.
                            olecon.Close();
                        }

                        //执行
                        DateTime date = DateTime.Now;
                        // The final name adds the MSInfo_Table prefix and takes a fresh timestamp,
                        // so it can differ by a minute from the working file's name if the clock
                        // crosses a minute between the two.
                        string pathurl = "MSInfo_Table" + "-" + date.ToString("yyyy-MM-dd") + "-" + date.Hour.ToString() + "-" + date.Minute.ToString() + ".xls";
                        if (System.IO.File.Exists(PubParameterUnit.G_EXPath + "\\" + pathurl))
                        {
                            IntPtr vHandle = _lopen(PubParameterUnit.G_EXPath + "\\" + pathurl, OF_READWRITE | OF_SHARE_DENY_NONE);

                            // When the final target is held open elsewhere, the working file is
                            // removed and the export fails.
                            if (vHandle == HFILE_ERROR)
                            {
                                CloseHandle(vHandle);
                                //文件被占用函数
                                Logs.LogInfo("------------------------------文件被占用！");
                                //目标文件被占用时删除临时生成的文件
                                System.IO.File.Delete(filename);
                                return b;
                            }
                            CloseHandle(vHandle);
                            // The old target is deleted first because File.Copy without overwrite
                            // throws when the destination exists; the working file is then removed
                            // so only the prefixed copy remains.
                            System.IO.File.Delete(PubParameterUnit.G_EXPath + "\\" + pathurl);
                            System.IO.File.Copy(filename, PubParameterUnit.G_EXPath + "\\" + pathurl);
                            System.IO.File.Delete(filename);
                            return true;
                        }
                        else
                        {
                            // With no existing target the working file is copied straight to the
                            // final name and then deleted.
                            System.IO.File.Copy(filename, PubParameterUnit.G_EXPath + "\\" + pathurl);
                            System.IO.File.Delete(filename);
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure from the OleDb work or the file copy is logged, and the method
                    // falls through to return false.
                    Logs.LogInfo("3333", ex);
                }
            }
            //返回真假
            return b;
        }
        #endregion
    }
}
