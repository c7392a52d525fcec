/*
 * Writes timestamped text lines to per-day log files under the application's logs folder, and only
 * when PubParameterUnit.G_TempLogMode is "debugger". createFile names the first file and stores
 * its folder, path and name in shared PubParameterUnit fields. Both LogInfo overloads read those
 * fields, start a new file when the date part of the stored name no longer matches today, and
 * append one line under a static lock. Failures inside LogInfo are swallowed, so logging never
 * throws to callers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonUnit;

namespace CommonUnit
{
    /// <summary>
    /// LOG日志
    /// </summary>

    public class TempLogs
    {
        /// <summary>
        /// Shared lock so concurrent LogInfo calls from any thread serialize the roll-over check
        /// and the append, keeping the shared path fields and the file contents consistent.
        /// </summary>
        private static Object log4jObj = new Object();

        /// <summary>
        /// 判断文件是否存在，如果不存在则创建文件
        /// </summary>
        /// <param name="folder">文件夹路径</param>
        /// <param name="file">文件路径</param>
        private static void FileExists(string folder, string file)
        {
            try
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                if (File.Exists(file))
                {
                }
                else
                {
                    // File.Create returns an open stream; closing it at once releases the handle
                    // so the later File.AppendText can open the file.
                    FileStream fs1 = File.Create(file);
                    fs1.Close();
                }
            }
            catch (System.Exception)
            {
                // Any failure creating the folder or file becomes a generic exception with a fixed
                // message; LogInfo swallows it, while createFile shows it.
                throw new System.Exception("生成日志文件错误");
            }
        }

        /// <summary>
        /// LOG日志
        /// </summary>
        /// <param name="message">LOG信息</param>
        public static void LogInfo(string message)
        {
            try
            {
                // Returns before taking the lock unless the mode is exactly "debugger"
                // (case-sensitive), so other modes write nothing.
                if (!(PubParameterUnit.G_TempLogMode.Equals("debugger"))) return;
                lock (log4jObj)
                {
                    DateTime now = System.DateTime.Now;
                    string LogTimeYear = now.Year.ToString();
                    string LogTimeMonth = now.Month.ToString();
                    string LogTimeDay = now.Day.ToString();
                    string LogTimeHour = now.Hour.ToString();
                    string LogTimeMinute = now.Minute.ToString();
                    string LogTimeSecond = now.Second.ToString();
                    // Parts are joined without zero padding, so 9:05:07 becomes "957"; only the
                    // date part up to 'T' is compared below.
                    string LogTime = LogTimeHour + LogTimeMinute + LogTimeSecond;
                    string LogName = LogTimeYear + "-" + LogTimeMonth + "-" + LogTimeDay + "T";
                    // position lands just after the first 'T' in the stored name; with no 'T' it
                    // is 0, and the empty prefix never equals LogName, which forces a new file.
                    int position = PubParameterUnit.G_TempLogName.IndexOf('T') + 1;
                    // A mismatch means the day has changed since the current file was named, so a
                    // new file is named from the current time and the shared name and path are
                    // updated before writing.
                    if (!(PubParameterUnit.G_TempLogName.Substring(0, position).Equals(LogName)))
                    {
                        string file = PubParameterUnit.G_TempFolder + "\\" + LogName + LogTime + ".Log";
                        PubParameterUnit.G_TempLogName = LogName + LogTime;
                        PubParameterUnit.G_TempFilePath = file;
                        FileExists(PubParameterUnit.G_TempFolder, file);
                    }
                    // AppendText creates the file if it is absent and is opened for each message,
                    // so no handle stays open between calls.
                    using (StreamWriter sw = File.AppendText(PubParameterUnit.G_TempFilePath))
                    {
                        sw.WriteLine(DateTime.Now.ToString() + "> " + message);
                        sw.Close();
                    }
                }
            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// LOG日志
        /// </summary>
        /// <param name="err_code">错误编码</param>
        /// <param name="ex">异常信息</param>
        public static void LogInfo(string err_code, System.Exception ex)
        {
            try
            {
                // Same mode check, roll-over and append as the message overload; only the written
                // line differs.
                if (!(PubParameterUnit.G_TempLogMode.Equals("debugger"))) return;
                lock (log4jObj)
                {
                    DateTime now = System.DateTime.Now;
                    string LogTimeYear = now.Year.ToString();
                    string LogTimeMonth = now.Month.ToString();
                    string LogTimeDay = now.Day.ToString();
                    string LogTimeHour = now.Hour.ToString();
                    string LogTimeMinute = now.Minute.ToString();
                    string LogTimeSecond = now.Second.ToString();
                    string LogTime = LogTimeHour + LogTimeMinute + LogTimeSecond;
                    string LogName = LogTimeYear + "-" + LogTimeMonth + "-" + LogTimeDay + "T";
                    int position = PubParameterUnit.G_TempLogName.IndexOf('T') + 1;
                    if (!(PubParameterUnit.G_TempLogName.Substring(0, position).Equals(LogName)))
                    {
                        string file = PubParameterUnit.G_TempFolder + "\\" + LogName + LogTime + ".Log";
                        PubParameterUnit.G_TempLogName = LogName + LogTime;
                        PubParameterUnit.G_TempFilePath = file;
                        FileExists(PubParameterUnit.G_TempFolder, file);
                    }
                    using (StreamWriter sw = File.AppendText(PubParameterUnit.G_TempFilePath))
                    {
                        // The line holds the code, the exception message, the method that threw
                        // and the stack trace; any exception while building it is caught below and
                        // the entry is dropped.
                        sw.WriteLine(DateTime.Now.ToString() + "> " + "错误编码：" + err_code + ",错误信息:" + ex.Message + ",异常方法名:" + ex.TargetSite.ToString() + ",错误代码行:" + ex.StackTrace.ToString());
                        sw.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public  static void createFile()
        {
            // Must run before any LogInfo call, since it sets the folder, path and name that
            // LogInfo reads; it does not take the lock.
            if (!(PubParameterUnit.G_TempLogMode.Equals("debugger"))) return;
            string startPath = Application.StartupPath;
            DateTime now = System.DateTime.Now;
            string LogTimeYear = now.Year.ToString();
            string LogTimeMonth = now.Month.ToString();
            string LogTimeDay = now.Day.ToString();
            string LogDay = LogTimeYear + "-" + LogTimeMonth + "-" + LogTimeDay;
            string LogTimeHour = now.Hour.ToString();
            string LogTimeMinute = now.Minute.ToString();
            string LogTimeSecond = now.Second.ToString();
            string LogTime = LogTimeHour + LogTimeMinute + LogTimeSecond;
            // The folder sits under the executable's startup directory, and the name uses the same
            // date-T-time form that LogInfo compares against.
            string folder = startPath +"\\logs";
            string file = folder + "\\" + LogDay + "T" + LogTime + ".Log";
            try
            {
                FileExists(folder, file);
                // Shared fields are set only after the file exists; on failure they keep their old
                // values and the error message is shown in a message box.
                PubParameterUnit.G_TempFilePath = file;
                PubParameterUnit.G_TempLogName = LogDay + "T" + LogTime;
                PubParameterUnit.G_TempFolder = folder;
            }
            catch (System.Exception eee)
            {
                MessageBox.Show(eee.Message);
            }
        }
    }
}
