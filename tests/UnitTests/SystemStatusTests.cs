/*
 * These tests fill the UI queue with one frame, open the system status view and read its IDU tiles
 * and control panel. OpenViewWithFrame replaces three globals (SystemConfig, temperature unit,
 * address map), queues the frame, hands the view its seven navigation buttons, shows it and pumps
 * messages. xUnit builds a new instance for each test, so the field initializers capture the
 * globals before each test and Dispose restores them after it. The second test also clears and
 * restores the monitor's operation queue and flag around its check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit;
using Model.Entity;
using Model.Enum;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    /// <summary>
    /// The system status view (M_SystemStatusFrm) as MainFrm opens it, fed by a frame in the UI queue.
    /// </summary>
    public class SystemStatusTests : IDisposable
    {
        // The view reads these globals; they are put back after each test for the other tests.
        private readonly SystemConfig systemConfig = PubParameterUnit.G_SystemConfig;
        private readonly E_Temperature temperatureType = PubParameterUnit.G_TemperatureType;
        /// <summary>
        /// Only the reference is kept. OpenViewWithFrame assigns a new dictionary instead of
        /// changing the old one, so the saved map stays as it was.
        /// </summary>
        private readonly Dictionary<string, List<ConfigTree>> systemAddress = PubParameterUnit.G_dicSystemAddress;

        public void Dispose()
        {
            PubParameterUnit.G_SystemConfig = systemConfig;
            PubParameterUnit.G_TemperatureType = temperatureType;
            PubParameterUnit.G_dicSystemAddress = systemAddress;
        }

        /// <summary>
        /// Config tree and one frame as clsMonitor leaves them: ODU 96, IDUs 1 and 5; C0 reports 2 IDUs;
        /// IDU 5 cools (mode 2) with DSPRT 24, IDU 1 does not answer.
        /// </summary>
        private static M_SystemStatusFrm OpenViewWithFrame()
        {
            // The temperature unit is Celsius, so DSPRT "24" is expected to appear unchanged as
            // "24".
            PubParameterUnit.G_SystemConfig = new SystemConfig { CUnit = "0" };
            PubParameterUnit.G_TemperatureType = E_Temperature.Celsius;
            // The configured IDUs are addresses 1 and 5, each with HPint 2; ODU 96 is the header.
            // There are no SYSTEM or MS entries.
            PubParameterUnit.G_dicSystemAddress = new Dictionary<string, List<ConfigTree>>
            {
                { "ODU", new List<ConfigTree> { new ConfigTree { address = 96, isHeader = true, HPint = 10 } } },
                { "IDU", new List<ConfigTree> { new ConfigTree { address = 1, HPint = 2 }, new ConfigTree { address = 5, HPint = 2 } } }
            };
            Dictionary<string, object> frame = new Dictionary<string, object>
            {
                { "SYSTEM", new List<SystemEntity> { new SystemEntity { DataHave = true, ODUCs = "1", IDUCs = "2", IDU_OCs = "1", T4 = "30" } } },
                { "ODU", new List<OutDoorEntity> { new OutDoorEntity { DataHave = true, Address = 96, MHP = "10", FP = "000" } } },
                { "IDU", new List<InDoorEntity>
                    {
                        new InDoorEntity { DataHave = false, Address = 1 },
                        new InDoorEntity { DataHave = true, Address = 5, RunModel = 2, DSPRT = "24", DSPHT = "22", WSP = "1", T1 = "26", FP = "00", RCL = "0", XYEL = "0" }
                    } },
                { "MS", new List<MSEntity>() }
            };
            PubMethodUnit.SetUIDataQueue(frame);

            M_SystemStatusFrm frm = M_SystemStatusFrm.GetWindow();
            // All seven navigation buttons are set before Show.
            frm.SysStaBtn = new FrmLeftBtnW();
            frm.RefriSysBtn = new FrmLeftBtnW();
            frm.RefriCycleBtn = new FrmLeftBtnW();
            frm.GraphsChartBtn = new FrmLeftBtnW();
            frm.CodeListBtn = new FrmLeftBtnW();
            frm.ListDataBtn = new FrmLeftBtnW();
            frm.FaultBtn = new FrmLeftBtnW();
            frm.Show();
            // The handle is stored in PublicAPI, and DoEvents then lets pending messages run
            // before the tests read the controls.
            PublicAPI.SystemStatusFrmHandle = (int)frm.Handle;
            Application.DoEvents();
            return frm;
        }

        private static SystemInDoorW Tile(Form frm, string address)
        {
            // Tiles are matched by their Address string. Single throws if no tile or more than one
            // tile has that address.
            return frm.Controls.Find("SystemInDoorW", true).Cast<SystemInDoorW>().Single(t => t.Address == address);
        }

        [Fact]
        public void View_ShowsConfiguredIDUCountAndSetTemperatureOfTheNewestFrame()
        {
            M_SystemStatusFrm frm = OpenViewWithFrame();
            try
            {
                // The count "2" comes from the frame's IDUCs.
                Assert.Equal("2", frm.Controls.Find("lblIDUNum", true)[0].Text);
                // One tile per configured IDU; the set temperature comes from SettingTempByModel (mode 2: DSPRT).
                Assert.Equal(2, frm.Controls.Find("SystemInDoorW", true).Length);
                Assert.Equal("24", Tile(frm, "5").Controls["label104"].Text);
                // IDU 1 has DataHave false, so its tile shows "--" below instead of a set
                // temperature.
                Assert.Equal("L", Tile(frm, "5").Controls["label106"].Text);
                Assert.Equal("--", Tile(frm, "1").Controls["label104"].Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void SetTemperatureFromControlPanel_QueuesTheOperationForTheSelectedIDU()
        {
            M_SystemStatusFrm frm = OpenViewWithFrame();
            try
            {
                // The operation queue and its flag are cleared first, so the assertions see only
                // the operation made here.
                clsMonitor.m_queueOperateData.Clear();
                clsMonitor.m_boolHaveOperate = false;
                // Selecting the tile sends codes 0 and 3 to the view: the panel takes IDU 5's set temperature.
                Tile(frm, "5").inDoorBtn_Click(null, EventArgs.Empty);
                Assert.Equal("5", frm.controlCommandsUnit1.Controls["lblSelect"].Text);
                Assert.Equal("24", frm.controlCommandsUnit1.Controls["lblSetTemp"].Text);

                // Starting from IDU 5's set temperature of 24, this step queues a single operation
                // with Temperature "25".
                frm.controlCommandsUnit1.tempchg("temp_jia");

                Assert.True(clsMonitor.m_boolHaveOperate);
                Assert.Single(clsMonitor.m_queueOperateData);
                // Peek leaves the item in the queue, and the finally block clears it.
                structOperatePar operate = clsMonitor.m_queueOperateData.Peek();
                Assert.Equal("5", operate.strAddress);
                Assert.Equal("25", operate.dicOperate["Temperature"]);
                // Code 7 (sent before the command) shows the text of message 300 until the monitor sends 8.
                Assert.True(frm.controlCommandsUnit1.Controls["lblPrompt"].Visible);
            }
            finally
            {
                clsMonitor.m_queueOperateData.Clear();
                clsMonitor.m_boolHaveOperate = false;
                frm.Close();
            }
        }
    }
}
