using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using UI;

namespace UnitTests
{
    /// <summary>
    /// The program from its start on the device stand-in (stubs/device, on /tmp/ttyUSB14-...): the
    /// state Program.Main leaves (Program.Init, with the stand-in's port), then the inlet's
    /// Monitor entry (LoadFrm: search, addressing, DBApp), until MainFrm is open and clsMonitor's
    /// loop polls and records. Everything runs on the calling thread, whose
    /// messages Pump runs. Needs the tests' working folder out/ as the program's folder (tests/run.sh)
    /// and LD_PRELOAD of stubs/device/ptyioctl.so. Dispose stops the loop (clsMonitor.subLastClear:
    /// last rows to DBApp, DBApp ended, port closed) and the stand-in; MainFrm is only hidden,
    /// because closing it ends the process.
    /// </summary>
    internal sealed class MonitorSession : IDisposable
    {
        /// <summary>
        /// Every checkout runs these tests (all branches meet in main), so the stand-in's names
        /// carry this checkout's folder: k = 14, plus a short hash of the program folder.
        /// </summary>
        private static readonly string Tag = "14-" + BitConverter.ToString(System.Security.Cryptography.MD5.Create()
            .ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.CurrentDirectory)), 0, 4).Replace("-", "").ToLower();
        public static readonly string Device = "/tmp/ttyUSB" + Tag;
        private readonly string settings;

        public MainFrm Main { get; private set; }

        /// <param name="settingsJson">the stand-in's settings (stubs/device/start.sh)</param>
        public MonitorSession(string settingsJson)
        {
            settings = Path.Combine(Path.GetTempPath(), "vrf-fault-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(settings, settingsJson);
            RunDeviceScript("start.sh", settings);
            try
            {
                // Program.Main before the inlet, then the stand-in's port in place of config.ini's
                Program.Init();
                PubParameterUnit.G_SystemConfig.CPort = Device;
                LoadFrm load = new LoadFrm();
                load.is_Monitor = true;
                load.inletMFrm = new InletMFrm();
                load.Show();
                Pump(() => OpenMain() != null, 120000);
                Main = OpenMain();
                if (Main == null)
                    throw new InvalidOperationException("MainFrm did not open on the device stand-in");
            }
            catch
            {
                RunDeviceScript("stop.sh", "");
                throw;
            }
        }

        private static MainFrm OpenMain()
        {
            return Application.OpenForms.OfType<MainFrm>().FirstOrDefault(f => f.Visible && (int)f.Handle == PublicAPI.MainFrmHandle);
        }

        /// <summary>
        /// Runs this thread's messages (the program's threads reach the windows through
        /// SendMessage, i.e. Control.Invoke) until done or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            try
            {
                if (Main != null)
                    Main.Hide();
                clsMonitor.subLastClear();
            }
            finally
            {
                RunDeviceScript("stop.sh", "");
                File.Delete(settings);
            }
        }

        internal static void RunDeviceScript(string script, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("bash", "../stubs/device/" + script + " " + args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["ACBUS_DEVICE"] = Device;
            info.EnvironmentVariables["ACBUS_LINE"] = "/tmp/acbus-" + Tag + ".sim";
            info.EnvironmentVariables["ACBUS_RUN"] = "/tmp/acbus-" + Tag;
            using (Process process = Process.Start(info))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }
    }
}
