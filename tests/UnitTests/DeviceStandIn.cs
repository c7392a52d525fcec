using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CommonUnit;

namespace UnitTests
{
    /// <summary>
    /// Starts and stops the bus stand-in (stubs/device) for a test, on a device name of the tests'
    /// own, and points the program's settings at it. The test runner runs with LD_PRELOAD of
    /// ptyioctl.so (tests/run.sh).
    /// </summary>
    public static class DeviceStandIn
    {
        // ACBUS_TEST_DEVICE keeps two test runs on one machine apart.
        public static readonly string Device = Environment.GetEnvironmentVariable("ACBUS_TEST_DEVICE") ?? "/dev/ttyUSB20";

        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));

        public static void Start(string settingsFile, params string[] options)
        {
            Run("start.sh", "\"" + Path.Combine(Root, settingsFile) + "\" " + string.Join(" ", options));
            UI.Program.Init();
            PubParameterUnit.G_SystemConfig.CPort = Device;
        }

        public static void Stop()
        {
            Run("stop.sh", "");
        }

        private static void Run(string script, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs/device/" + script) + "\" " + args);
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["ACBUS_DEVICE"] = Device;
            psi.EnvironmentVariables["ACBUS_RUN"] = "/tmp/acbus-" + Path.GetFileName(Device);
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
        }

        /// <summary>
        /// Pumps the UI thread's messages until the condition holds or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }
    }
}
