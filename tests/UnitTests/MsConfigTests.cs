using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using Model.Entity;
using UI;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    /// <summary>
    /// The MS check (inlet → LoadFrm → MainFrmbyMS on the stand-in's MS stream) and the advanced
    /// settings (frmConfigFrm → config.ini, LanguageDefine.xml).
    /// </summary>
    public class MsConfigTests
    {
        /// <summary>
        /// The inlet's MS entry on the stand-in's MS stream (boxes 1: IDUs 1,2 and 2: IDU 5): the
        /// MS window opens with one row per box and its IDU addresses; closing it clears the MS
        /// flag and shows the inlet again.
        /// </summary>
        [Fact]
        public void MsEntry_SearchListsTheBoxesWithTheirIduAddresses()
        {
            Model.Enum.E_Temperature temperatureType = PubParameterUnit.G_TemperatureType;
            DeviceStandIn.Start("stubs/device/device.json", "--ms");
            try
            {
                InletMFrm inlet = StartMsEntry();
                MainFrmbyMS msFrm = WaitForMsFrm();

                DataGridView dgv = (DataGridView)msFrm.Controls.Find("msMonitor_dgv", true)[0];
                string[] rows = dgv.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["MSNumber"].Value + ":" + r.Cells["MSIDUAddress"].Value).OrderBy(s => s).ToArray();
                Assert.Equal(new[] { "1:1,2", "2:5" }, rows);

                msFrm.Close();
                DeviceStandIn.WaitFor(() => inlet.Visible, 5);
                Assert.False(PubParameterUnit.G_MSDiagnosis_Flag);
                Assert.True(inlet.Visible);
                inlet.Close();
            }
            finally
            {
                DeviceStandIn.Stop();
                // the stream's C0 frames set the program's temperature unit: put it back for other tests
                PubParameterUnit.G_TemperatureType = temperatureType;
            }
        }

        /// <summary>
        /// The check of one MS box (IDUs 1 and 2; their T2B rises 10 while the box is checked):
        /// Check waits for the stand-in's check flag, then the row ends with the IDUs found and OK.
        /// </summary>
        [Fact]
        public void MsCheck_OneBoxEndsWithOkForItsIdus()
        {
            Model.Enum.E_Temperature temperatureType = PubParameterUnit.G_TemperatureType;
            DeviceStandIn.Start("tests/UnitTests/MsOneBox.json", "--ms");
            try
            {
                InletMFrm inlet = StartMsEntry();
                MainFrmbyMS msFrm = WaitForMsFrm();
                Button exportBtn = (Button)msFrm.Controls.Find("exportBtn", true)[0];

                ((Button)msFrm.Controls.Find("checkBtn", true)[0]).PerformClick();
                Assert.True(DeviceStandIn.WaitFor(() => exportBtn.Enabled, 150));

                DataRow row = clsMsMonitorData.tableMSMonitorData.Rows.Cast<DataRow>().Single();
                Assert.Equal("1,2", row["ToMSIDUAddress"]);
                Assert.Equal("OK", row["ToResult"]);
                msFrm.Close();
                inlet.Close();
            }
            finally
            {
                DeviceStandIn.Stop();
                PubParameterUnit.G_TemperatureType = temperatureType;
            }
        }

        /// <summary>
        /// Saving a changed baud rate and a trigger writes them to config.ini, and the next read of
        /// the settings (Program.LoadSystemConfig) gives them; the guard is cleared on close.
        /// </summary>
        [Fact]
        public void ConfigSave_BaudRateAndTriggerAreReadBack()
        {
            string oldIni = PubParameterUnit.G_INI_Path;
            PubParameterUnit.G_INI_Path = TempIni();
            try
            {
                LanguageUnit.SetInitLanguageByWPF("OutType", true);
                Program.LoadSystemConfig();
                frmConfigFrm frm = new frmConfigFrm();
                frm.flag = 2;
                frm.Show();
                PubParameterUnit.isOpenConfigFrm = true;
                ((ComboBox)frm.Controls.Find("baudRateCB", true)[0]).SelectedItem = "19200";
                ((ComboBox)frm.Controls.Find("triggerParCB00", true)[0]).SelectedItem = "T4";
                ((ComboBox)frm.Controls.Find("triggerLogicCB00", true)[0]).SelectedItem = ">";
                frm.Controls.Find("triggerValueTxt00", true)[0].Text = "30";
                ((Button)frm.Controls.Find("saveBtn", true)[0]).PerformClick();

                Assert.Equal("19200", PubMethodUnit.ReadIniData("SystemConfig", "baud_rate", ""));
                Assert.False(PubParameterUnit.isOpenConfigFrm);
                PubParameterUnit.G_SystemConfig = null;
                Program.LoadSystemConfig();
                Assert.Equal("19200", PubParameterUnit.G_SystemConfig.CBaudRate);
                WhileSetEntity trigger = PubParameterUnit.G_SystemConfig.CWhileSetEntityDic[1].Single();
                Assert.Equal("T4 > 30", trigger.Parameter + " " + trigger.WhileValue + " " + trigger.RangeValue);
                Assert.False(PubParameterUnit.G_SystemConfig.CWhileSetEntityDic.ContainsKey(2));
            }
            finally
            {
                File.Delete(PubParameterUnit.G_INI_Path);
                PubParameterUnit.G_INI_Path = oldIni;
            }
        }

        /// <summary>
        /// Choosing the other language (中文) and saving writes LanguageDefine.xml and config.ini's
        /// language; a form set up afterwards shows the Chinese texts.
        /// </summary>
        [Fact]
        public void ConfigSave_OtherLanguage_LaterFormsShowIt()
        {
            string defineFile = "Language/LanguageDefine.xml";
            string define = File.ReadAllText(defineFile);
            string oldIni = PubParameterUnit.G_INI_Path;
            PubParameterUnit.G_INI_Path = TempIni();
            try
            {
                LanguageUnit.SetInitLanguageByWPF("OutType", true);
                Program.LoadSystemConfig();
                S_MSExportFileFrm before = new S_MSExportFileFrm();
                before.Show();
                Assert.Equal("Export", before.Controls.Find("Exportbtn", true)[0].Text);
                before.Close();

                frmConfigFrm frm = new frmConfigFrm();
                frm.flag = 2;
                frm.Show();
                ((ComboBox)frm.Controls.Find("languageCB", true)[0]).SelectedItem = "中文";
                ((Button)frm.Controls.Find("saveBtn", true)[0]).PerformClick();

                Assert.Contains("<DefaultLanguage>ZH</DefaultLanguage>", File.ReadAllText(defineFile));
                Assert.Equal("ZH", PubMethodUnit.ReadIniData("SystemConfig", "language", ""));
                S_MSExportFileFrm after = new S_MSExportFileFrm();
                after.Show();
                Assert.Equal("导出", after.Controls.Find("Exportbtn", true)[0].Text);
                after.Close();
            }
            finally
            {
                File.WriteAllText(defineFile, define);
                LanguageUnit.SetInitLanguageByWPF("OutType", true);
                File.Delete(PubParameterUnit.G_INI_Path);
                PubParameterUnit.G_INI_Path = oldIni;
            }
        }

        private static string TempIni()
        {
            string ini = Path.Combine(Path.GetTempPath(), "vrf-config-" + Guid.NewGuid().ToString("N") + ".ini");
            File.Copy("config.ini", ini);
            return ini;
        }

        /// <summary>
        /// The inlet's MS entry, clicked (the settings come from DeviceStandIn.Start).
        /// </summary>
        private static InletMFrm StartMsEntry()
        {
            PublicAPI.MainMSFrmHandle = 0;
            InletMFrm inlet = new InletMFrm();
            inlet.Show();
            typeof(InletMFrm).GetMethod("textButtonW2_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(inlet, new object[] { null, EventArgs.Empty });
            return inlet;
        }

        private static MainFrmbyMS WaitForMsFrm()
        {
            Assert.True(DeviceStandIn.WaitFor(() => PublicAPI.MainMSFrmHandle != 0, 60));
            MainFrmbyMS msFrm = Application.OpenForms.OfType<MainFrmbyMS>().Single();
            DeviceStandIn.WaitFor(() => ((DataGridView)msFrm.Controls.Find("msMonitor_dgv", true)[0]).Rows.Count > 0, 5);
            return msFrm;
        }
    }
}
