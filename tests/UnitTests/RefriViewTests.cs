/*
 * Each test puts one frame into the UI queue with EnqueueFrame and opens a view through GetWindow.
 * It then gives the view fresh navigation buttons, shows it and pumps messages once with DoEvents
 * before reading child controls by name or type. EnqueueFrame also sets the global SystemConfig
 * (CUnit "1") and the temperature unit, and it does this on every call. The history test calls
 * EnqueueFrame a second time with a new HP and then calls RefreshData. Every test closes its view;
 * the history test also checks that its play flag follows the window being open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using Model.Entity;
using RefriCycleUnit;
using RefriSystemUnit.MS;
using RefriSystemUnit.RB;
using RefriSystemUnit.RHS;
using UI.Business;
using UI.HistoryFolder;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    /// <summary>
    /// The refrigerant system and cycle views, fed from the UI queue as clsMonitor fills it.
    /// </summary>
    public class RefriViewTests
    {
        /// <summary>
        /// One frame as clsMonitor puts it into the UI queue: system model, ODUs with their module HP,
        /// MS boxes (addresses) and IDUs 0..iduCount-1.
        /// </summary>
        private static void EnqueueFrame(int model, string[] oduHP, int[] msAddresses, int iduCount, string hp = "2.8")
        {
            // unit 1: pressures are shown converted from MPa, so the views show what MonitorBusiness computed
            PubParameterUnit.G_SystemConfig = new SystemConfig { CUnit = "1" };
            PubParameterUnit.G_TemperatureType = Model.Enum.E_Temperature.Fahrenheit;
            var system = new SystemEntity { DataHave = true, ODUTs = model, RM = 2 };
            // ODU i gets address 96 + i, its own MHP from oduHP, and the shared HP, LP "0.85" and
            // HRHE "3".
            var odus = oduHP.Select((mhp, i) => new OutDoorEntity { DataHave = true, Address = 96 + i, ODUTs = model.ToString(), MHP = mhp, HP = hp, LP = "0.85", HRHE = "3" }).ToList();
            var ms = msAddresses.Select(a => new MSEntity { DataHave = true, Address = a, MLP2 = "0.8" }).ToList();
            // T2A is 10 + address, so IDU 0 shows "10" and IDU 1 shows "11". The cycle test relies
            // on this.
            var idus = Enumerable.Range(0, iduCount).Select(a => new InDoorEntity { DataHave = true, Address = a, ONOFF = "1", T2A = (10 + a).ToString() }).ToList();
            PubMethodUnit.SetUIDataQueue(new Dictionary<string, object> {
                { "SYSTEM", new List<SystemEntity> { system } }, { "MS", ms }, { "ODU", odus }, { "IDU", idus } });
        }

        /// <summary>
        /// The left buttons MainFrm or MainFrmHis hands over before Show.
        /// </summary>
        private static void SetNavButtons(Form frm)
        {
            // Only public properties are returned by GetProperties(), and each one of type
            // FrmLeftBtnW gets a new instance. A property without a setter would make SetValue
            // throw.
            foreach (var p in frm.GetType().GetProperties().Where(p => p.PropertyType == typeof(FrmLeftBtnW)))
                p.SetValue(frm, new FrmLeftBtnW(), null);
        }

        [Fact]
        public void RefriSystemView_ShowsRhsOduForItsHpAndMsBox_DropDownNextGroup()
        {
            // Model 1, one ODU with MHP 16, one MS box at address 0, and IDUs 0 to 9.
            EnqueueFrame(1, new[] { "16" }, new[] { 0 }, 10);
            M_RefriSystemFrm frm = M_RefriSystemFrm.GetWindow();
            SetNavButtons(frm);
            frm.Show();
            Application.DoEvents();
            try
            {
                Control.ControlCollection units = frm.refriSystemW.Controls;
                // 16 HP lies in the RHS band 14..24, the 12-20 control
                Assert.Single(units.OfType<RHS_ODU_12_20>());
                Assert.Empty(units.OfType<RHS_ODU_6_10>());
                // The MS list is not empty, so the single RHS_MS control is visible.
                Assert.True(units.OfType<RHS_MS>().Single().Visible);
                // 10 IDUs: group 1 starts with IDU 0, group 2 with IDU 8
                Assert.StartsWith("IDU 0", units["iduLbl0"].Text);
                frm.refriSystemW.DropDown();
                Assert.StartsWith("IDU 8", units["iduLbl0"].Text);
                // With 10 IDUs and groups of 8, the second group holds only IDUs 8 and 9, so label
                // slot 2 is hidden.
                Assert.False(units["iduLbl2"].Visible);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void RefriSystemView_RbSystemWithoutMs_Rb14AndRbControls_NoMsBox()
        {
            // Model 2, two ODUs with MHP 14 and 10, no MS boxes and 3 IDUs.
            EnqueueFrame(2, new[] { "14", "10" }, new int[0], 3);
            M_RefriSystemFrm frm = M_RefriSystemFrm.GetWindow();
            SetNavButtons(frm);
            frm.Show();
            Application.DoEvents();
            try
            {
                Control.ControlCollection units = frm.refriSystemW.Controls;
                Assert.Single(units.OfType<RB_ODU_14>());
                Assert.Single(units.OfType<RB_ODU>());
                // Single() still finds exactly one RHS_MS control; it is only hidden when there
                // are no MS boxes.
                Assert.False(units.OfType<RHS_MS>().Single().Visible);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void RefriCycleView_ShowsHighPressureAsRefriCycleBusiness_PicBoxClickNextIdu()
        {
            EnqueueFrame(1, new[] { "10", "12" }, new int[0], 3);
            // The expected text is computed by MonitorBusiness from the same queued frame, so the
            // view is compared with the business result rather than with a fixed conversion of its
            // own.
            string expected = ((List<OutDoorEntity>)MonitorBusiness.RefriCycleBusiness()["ODU"])[0].HP;
            M_RefriCycleFrm frm = M_RefriCycleFrm.GetWindow();
            SetNavButtons(frm);
            frm.Show();
            Application.DoEvents();
            try
            {
                // 2.8 MPa in psi
                Assert.Equal("406", expected);
                Assert.Equal(expected, frm.refriCycleW1.Controls["HP"].Text);
                // as MainFrm's Alt+I reaches it
                Control indoor = frm.refriCycleW1.Controls["refriCycleInDoorW1"];
                Assert.Equal("10", indoor.Controls["T2A"].Text);
                ((InterfaceLanguageTextRefiCycle)indoor).PicBoxClick();
                // PicBoxClick moves to the next IDU, so T2A goes from IDU 0's "10" to IDU 1's "11"
                // and the title ends with " 1".
                Assert.Equal("11", indoor.Controls["T2A"].Text);
                Assert.EndsWith(" 1", indoor.Controls["titleLbl"].Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void HistoryRefriCycleView_PlayFlagWhileOpen_RefreshDataShowsCurrentFrame()
        {
            EnqueueFrame(1, new[] { "10" }, new int[0], 1);
            H_RefriCycleFrm frm = H_RefriCycleFrm.GetWindow();
            SetNavButtons(frm);
            frm.Show();
            Application.DoEvents();
            Assert.True(PubParameterUnit.H_isRefCycChartPlay);
            Assert.Equal("406", frm.refriCycleW1.Controls["HP"].Text);
            // the next frame, as clsHistory.InsertQuery puts it into the queue before MainFrmHis calls RefreshData
            EnqueueFrame(1, new[] { "10" }, new int[0], 1, "3.0");
            frm.RefreshData();
            // 3.0 MPa is about 435.1 psi, which is shown as "435".
            Assert.Equal("435", frm.refriCycleW1.Controls["HP"].Text);
            frm.Close();
            // Closing the window clears the play flag that Show had set.
            Assert.False(PubParameterUnit.H_isRefCycChartPlay);
        }
    }
}
