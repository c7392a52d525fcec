// Stand-in for DBApp.exe, the tool's separate database program that PublicAPI.OpenDBApp starts
// and finds by its window title "STTDBZALRIBEXFRM" (under Mono). It has no window: it answers
// under that title through User32Helper.RemoteWindow (the cross-process part of the user32
// stand-in) and ends when killed. WM_COPYDATA with wParam = E_SendMessage:
//   ConnectionStr          keeps the connection string of the SQLite file DBMethod made; answers 0.
//   Execute                runs the statements (joined with '|') in order in one transaction;
//                          answers 0, or 1 when one fails (nothing of that call is kept).
//   pubSyncMessageIDMain7  "save the database": every Execute is committed before it answers,
//                          so all that was sent is on disk; answers 0.
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Model.Enum;
using User32Helper;

namespace DBApp
{
    internal static class Program
    {
        private const string WindowTitle = "STTDBZALRIBEXFRM";
        private static string connectionString;

        private static void Main()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveFromProgramFolder);
            StartNameProcess();
            Run();
        }

        // PublicAPI starts this program as StartupPath + "\DBApp.exe". Mono finds the file
        // (MONO_IOMAP) but keeps the '\' in its path, so it does not look for the other assemblies
        // in the program's folder: they are loaded from there here.
        private static string ProgramFolder()
        {
            return Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
        }

        private static Assembly ResolveFromProgramFolder(object sender, ResolveEventArgs args)
        {
            string path = Path.Combine(ProgramFolder(), new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(path) ? Assembly.LoadFrom(path) : null;
        }

        // Mono names a process after the file it runs (mono), so Process.GetProcessesByName("DBApp")
        // (PublicAPI.CheckProcessIsExist) would not find this one. The small native program DBApp
        // (processname.c), built next to this one, lives exactly as long as this process and
        // carries the name.
        private static void StartNameProcess()
        {
            string path = Path.Combine(ProgramFolder(), "DBApp");
            if (File.Exists(path))
            {
                ProcessStartInfo info = new ProcessStartInfo(path, Process.GetCurrentProcess().Id.ToString());
                info.UseShellExecute = false;
                Process.Start(info);
            }
        }

        // Kept out of Main, so that the other assemblies are needed only after the handler is set.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Run()
        {
            RemoteWindow.Listen(WindowTitle, new RemoteMessageHandler(OnMessage));
        }

        private static int OnMessage(int msg, int wParam, long dwData, string text)
        {
            if (msg != User32.WM_COPYDATA)
            {
                return 0;
            }
            switch ((E_SendMessage)wParam)
            {
                case E_SendMessage.ConnectionStr:
                    connectionString = text;
                    return 0;
                case E_SendMessage.Execute:
                    return Execute(text);
                default:
                    return 0;
            }
        }

        private static int Execute(string sql)
        {
            if (connectionString == null)
            {
                Console.Error.WriteLine("DBApp: Execute before ConnectionStr");
                return 1;
            }
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                {
                    conn.Open();
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        foreach (string statement in sql.Split('|'))
                        {
                            if (statement.Trim().Length == 0)
                            {
                                continue;
                            }
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                cmd.Transaction = tran;
                                cmd.CommandText = statement;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tran.Commit();
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("DBApp: " + ex.Message);
                return 1;
            }
        }
    }
}
