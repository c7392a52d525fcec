using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using Model.Enum;
using UI;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    /// <summary>
    /// MainFrm's own jobs from the program's start on the stand-in (stubs/device/device.json: IDUs
    /// 1, 2 and 5, IDU 1 cooling at set temperature 24, fan low): save data, the shortcuts, the fan
    /// speed of the status view's control panel and the exit button.
    /// </summary>
    public class MainFrmTests
    {
        private static string DeviceJson()
        {
            return File.ReadAllText("../stubs/device/device.json");
        }

        /// <summary>Popup action 3 (SendAction): message 102 while DBApp runs, 101 once the monitoring has ended it.</summary>
        [Fact]
        public void SaveData_Message102FromDBApp_101WithoutIt()
        {
            MainFrm main;
            using (MonitorSession session = new MonitorSession(DeviceJson()))
            {
                main = session.Main;
                Assert.Equal(LanguageUnit.GetLanguageErrorMessage("102"), MessageOf(() => Invoke(main, "SendAction", 3)));
            }
            Assert.Equal(LanguageUnit.GetLanguageErrorMessage("101"), MessageOf(() => Invoke(main, "SendAction", 3)));
        }

        /// <summary>
        /// MainFrm_KeyDown (KeyPreview): Alt+A twice opens one settings window; + with IDU 1 selected
        /// in the status view raises its set temperature, which the tile shows at a later poll.
        /// </summary>
        [Fact]
        public void Keys_AltAOpensOneSettingsWindow_PlusRaisesTheSelectedIdusSetTemperature()
        {
            using (MonitorSession session = new MonitorSession(DeviceJson()))
            {
                Invoke(session.Main, "MainFrm_KeyDown", session.Main, new KeyEventArgs(Keys.Alt | Keys.A));
                Invoke(session.Main, "MainFrm_KeyDown", session.Main, new KeyEventArgs(Keys.Alt | Keys.A));
                frmConfigFrm config = Application.OpenForms.OfType<frmConfigFrm>().Single(f => f.Visible);
                config.Close();

                WithIdu1Selected(session, (view, tile) =>
                {
                    Assert.Equal("24", tile.Controls["label104"].Text);
                    Invoke(session.Main, "MainFrm_KeyDown", session.Main, new KeyEventArgs(Keys.Oemplus));
                    Assert.True(MonitorSession.Pump(() => tile.Controls["label104"].Text == "25", 30000), "set temperature " + tile.Controls["label104"].Text);
                });
            }
        }

        /// <summary>
        /// The control panel's fan-speed buttons send C3 with the fan code only: IDU 1 stays in its
        /// mode and the tile shows A, L, M and H in turn.
        /// </summary>
        [Fact]
        public void FanSpeedButtons_LeaveTheModeAndTheTileShowsTheSpeed()
        {
            using (MonitorSession session = new MonitorSession(DeviceJson()))
            {
                WithIdu1Selected(session, (view, tile) =>
                {
                    string mode = tile.Controls["lblRunModel"].Text;
                    ControlCommandsUnit panel = view.controlCommandsUnit1;
                    foreach (string[] speed in new[] { new[] { "btnSpeedAuto", "A" }, new[] { "btnSpeedLow", "L" }, new[] { "btnSpeedMid", "M" }, new[] { "btnSpeedHigh", "H" } })
                    {
                        Assert.True(MonitorSession.Pump(() => !panel.Controls["lblPrompt"].Visible, 30000));
                        FaultRecordTests.Click(panel, speed[0]);
                        Assert.True(MonitorSession.Pump(() => tile.Controls["label106"].Text == speed[1], 30000), speed[0] + ": " + tile.Controls["label106"].Text);
                        Assert.Equal(mode, tile.Controls["lblRunModel"].Text);
                    }
                });
            }
        }

        /// <summary>
        /// The exit button answered with OK ends the monitoring (clsMonitor.subLastClear ends DBApp)
        /// and then the process with code 0. Environment.Exit ends the process it runs in, so this
        /// test runs itself in a second runner and looks at what that one leaves.
        /// </summary>
        [Fact]
        public void ExitButton_EndsTheMonitoringDBAppAndTheProcess()
        {
            if (Environment.GetEnvironmentVariable("VRF_EXIT_RUN") != null)
            {
                MonitorSession session = new MonitorSession(DeviceJson());
                MessageOf(() => Invoke(session.Main, "closeBtn_Click", null, EventArgs.Empty));
                Assert.Fail("the program did not end");
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", "xunit.console.exe UnitTests.dll -noshadow -noappdomain -method "
                + typeof(MainFrmTests).FullName + ".ExitButton_EndsTheMonitoringDBAppAndTheProcess");
            info.UseShellExecute = false;
            info.EnvironmentVariables["VRF_EXIT_RUN"] = "1";
            try
            {
                using (Process run = Process.Start(info))
                {
                    Assert.True(run.WaitForExit(300000));
                    Assert.Equal(0, run.ExitCode);
                }
                // No DBApp window of this program folder is left to answer.
                Assert.Equal(-1, PublicAPI.SendMessage(E_SendMessage.pubSyncMessageIDMain7, "保存数据库"));
            }
            finally
            {
                MonitorSession.RunDeviceScript("stop.sh", "");
            }
        }

        /// <summary>
        /// Opens the status view from MainFrm's button, selects IDU 1's tile (codes 0 and 3) and runs
        /// the test; the view (one instance, M_SystemStatusFrm.GetWindow) is closed for the other tests.
        /// </summary>
        private static void WithIdu1Selected(MonitorSession session, Action<M_SystemStatusFrm, SystemInDoorW> test)
        {
            FaultRecordTests.Click(session.Main, "SysStaBtn");
            M_SystemStatusFrm view = session.Main.MdiChildren.OfType<M_SystemStatusFrm>().Single();
            try
            {
                SystemInDoorW tile = null;
                Assert.True(MonitorSession.Pump(() => (tile = view.Controls.Find("SystemInDoorW", true).Cast<SystemInDoorW>()
                    .FirstOrDefault(t => t.Address == "1" && t.Controls["label104"].Text != "--")) != null, 30000));
                tile.inDoorBtn_Click(null, EventArgs.Empty);
                test(view, tile);
            }
            finally
            {
                view.Close();
            }
        }

        private static void Invoke(MainFrm main, string method, params object[] args)
        {
            typeof(MainFrm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, args);
        }

        /// <summary>Runs an action that shows a modal message box; the box is answered OK and its text given back.</summary>
        private static string MessageOf(Action action)
        {
            string text = null;
            Timer user = new Timer();
            user.Interval = 200;
            user.Tick += delegate
            {
                SelectMsgBox box = Application.OpenForms.OfType<SelectMsgBox>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    user.Stop();
                    text = box.Controls["msgLabel"].Text;
                    box.DialogResult = DialogResult.OK;
                }
            };
            user.Start();
            action();
            user.Dispose();
            return text;
        }
    }
}
