/*
 * Appends timestamped lines to a per-day log file, and only when PubParameterUnit.G_Mode equals
 * "debugger". createFile builds a logs folder under the startup directory, makes sure today's file
 * exists, and stores the folder, path and day name in PubParameterUnit. Both LogInfo overloads
 * then append to G_FilePath, and switch to a new file in G_Folder when the day name changes. One
 * shared lock serializes the writes. LogInfo swallows any exception, so a logging failure never
 * reaches its caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonUnit;

namespace CommonUnit.LogUnit
{
    /// <summary>
    /// 16/10/26
    /// 日志工具
    /// </summary>
    public class Logs
    {
        /// <summary>
        /// Shared by both LogInfo overloads so that writes and day switches from several threads do
        /// not interleave; createFile does not take it.
        /// </summary>
        static object log4jObj = new object();
        /// <summary>
        /// 文件生成
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="file"></param>
        static void FileExists(string folder, string file)
        {
            try
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                if (!File.Exists(file))
                {
                    // File.Create returns an open stream. Closing it at once releases the handle
                    // so that File.AppendText can open the file.
                    FileStream fs = File.Create(file);
                    fs.Close();
                }
            }
            catch (Exception)
            {
                // Any IO failure becomes a new Exception that carries only this message.
                // createFile shows it in a MessageBox, and LogInfo discards it.
                throw new Exception("生成日志文件错误");
            }

        }
        /// <summary>
        /// 普通
        /// </summary>
        /// <param name="message"></param>
        public static void LogInfo(string message)
        {
            try
            {
                //日志不打印
                if (!PubParameterUnit.G_Mode.Equals("debugger"))
                    return;
                lock (log4jObj)
                {
                    DateTime dt = DateTime.Now;
                    string year = dt.Year.ToString();
                    string month = dt.Month.ToString();
                    string day = dt.Day.ToString();
                    // Month and day are not zero padded, so the fifth day of the third month gives
                    // a name ending in -3-5. This must match createFile's format for the
                    // comparison below to work.
                    string name = year + "-" + month + "-" + day;
                    // If the day has changed since the last write, G_FilePath is pointed at a new
                    // file in G_Folder, and that file is created before appending.
                    if (!PubParameterUnit.G_LogName.Equals(name))
                    {
                        string filepath = PubParameterUnit.G_Folder + @"\" + name + ".log";
                        PubParameterUnit.G_LogName = name;
                        PubParameterUnit.G_FilePath = filepath;
                        FileExists(PubParameterUnit.G_Folder, filepath);
                    }
                    using (StreamWriter StreamWriter = File.AppendText(PubParameterUnit.G_FilePath))
                    {
                        StreamWriter.WriteLine(System.DateTime.Now.ToString() + "> " + message);
                        StreamWriter.Close();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 18/3/13
        /// 写异常信息
        /// </summary>
        /// <param name="err_code"></param>
        /// <param name="ex"></param>
        public static void LogInfo(string err_code, Exception ex)
        {
            try
            {
                if (!PubParameterUnit.G_Mode.Equals("debugger"))
                    return;
                lock (log4jObj)
                {
                    DateTime dt = DateTime.Now;
                    string year = dt.Year.ToString();
                    string month = dt.Month.ToString();
                    string day = dt.Day.ToString();
                    string name = year + "-" + month + "-" + day;
                    if (!PubParameterUnit.G_LogName.Equals(name))
                    {
                        string filepath = PubParameterUnit.G_Folder + @"\" + name + ".log";
                        PubParameterUnit.G_LogName = name;
                        PubParameterUnit.G_FilePath = filepath;
                        FileExists(PubParameterUnit.G_Folder, filepath);
                    }
                    using (StreamWriter StreamWriter = File.AppendText(PubParameterUnit.G_FilePath))
                    {
                        // An exception that was never thrown has no TargetSite or StackTrace.
                        // Calling ToString on them throws, the catch drops the error, and nothing
                        // is written.
                        StreamWriter.WriteLine(System.DateTime.Now.ToString() + "> " + "错误编码：" + err_code + ",错误信息:" + ex.Message + ",异常方法名:" + ex.TargetSite.ToString()
                            + ",错误代码行:" + ex.StackTrace.ToString());
                        StreamWriter.Close();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        public static void createFile()
        {
            // Outside debugger mode, no folder, file or PubParameterUnit value is set.
            if (!PubParameterUnit.G_Mode.Equals("debugger"))
                return;
            string path = Application.StartupPath;
            DateTime dt = DateTime.Now;
            string year = dt.Year.ToString();
            string month = dt.Month.ToString();
            string day = dt.Day.ToString();
            string name = year + "-" + month + "-" + day;
            string folderpath = path + "\\logs";
            string filepath = folderpath + @"\" + name + ".log";
            try
            {
                // The three shared values are stored only after the folder and file exist, so a
                // failure leaves them unchanged.
                FileExists(folderpath, filepath);
                PubParameterUnit.G_FilePath = filepath;
                PubParameterUnit.G_LogName = name;
                PubParameterUnit.G_Folder = folderpath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
