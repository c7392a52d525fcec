using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using DAL;
using Model.Enum;
using UI;
using Xunit;

namespace UnitTests
{
    public class StartTests
    {
        static StartTests()
        {
            Program.Init();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void IniValue_WrittenThenRead()
        {
            string saved = PubParameterUnit.G_INI_Path;
            PubParameterUnit.G_INI_Path = Path.Combine(Path.GetTempPath(), "ini-test-" + Guid.NewGuid() + ".ini");
            try
            {
                // A missing file is first given the defaults; a missing key gives the default asked.
                Assert.Equal("9600", PubMethodUnit.ReadIniData("SystemConfig", "baud_rate", "x"));
                Assert.Equal("x", PubMethodUnit.ReadIniData("SystemConfig", "nokey", "x"));
                Assert.True(PubMethodUnit.WriteIniData("SystemConfig", "language", "EN"));
                Assert.Equal("EN", PubMethodUnit.ReadIniData("SystemConfig", "language", "x"));
            }
            finally
            {
                File.Delete(PubParameterUnit.G_INI_Path);
                PubParameterUnit.G_INI_Path = saved;
            }
        }

        [Fact]
        public void LoadFrm_ListsTheSystemsSentFromAnotherThread()
        {
            LoadFrm loadFrm = new LoadFrm();
            loadFrm.is_Monitor = false;
            loadFrm.Show();
            try
            {
                new Thread(() => PublicAPI.ShowLoadSystemItems("0,2")).Start();
                Assert.True(DeviceStandIn.WaitFor(() => loadFrm.Controls.Find("RefriSysSelectLab2", true).Length == 1, 10));
                Assert.Equal("System 0", loadFrm.Controls.Find("RefriSysSelectLab0", true)[0].Text);
            }
            finally
            {
                loadFrm.Close();
            }
        }

        [Fact]
        public void DBApp_StoresExecutedRowsAndRefusesABadStatement()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dbapp-test-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            Assert.True(DBMethod.CreateDBAndTable(folder));
            PublicAPI.OpenDBApp();
            try
            {
                Assert.True(DeviceStandIn.WaitFor(() => PublicAPI.SendMessage(E_SendMessage.ConnectionStr, DBMethod.G_DBConnStr) == 0, 20));
                string rows = "insert into ConfigTree_Table select null, 'SYSTEM', 0, 96, '1', '10', 'RHS', '10', 8, 'Celsius', 1, 2, '0', '2', '0', '0', '0', '0'"
                    + "|insert into ConfigTree_Table select null, 'ODU', 0, 96, '1', '10', 'RHS', null, '', '', null, null, '', '', '', '', '', ''";
                Assert.Equal(0, PublicAPI.SendMessage(E_SendMessage.Execute, rows));
                Assert.NotEqual(0, PublicAPI.SendMessage(E_SendMessage.Execute, "insert into NoSuch_Table values (1)"));
                Assert.Equal(0, PublicAPI.SendMessage(E_SendMessage.pubSyncMessageIDMain7, "保存数据库"));
                PublicAPI.DBURL = DBMethod.G_DBConnStr;
                DataTable table = DBMethod.QueryRec("select system_model from ConfigTree_Table order by ID");
                Assert.Equal(new[] { "SYSTEM", "ODU" }, table.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            }
            finally
            {
                PublicAPI.CloseDBApp();
            }
        }

        [Fact]
        public void Search_ListsBothSystems_ThenSelectedSystemIsAddressedAndStored()
        {
            DeviceStandIn.Start("tests/UnitTests/TwoSystems.json");
            // As LoadFrm's Cancel does: no units of an earlier search in this process.
            PubParameterUnit.G_dicSystemAddress.Clear();
            MainFrm[] before = Application.OpenForms.OfType<MainFrm>().ToArray();
            Func<bool> opened = () => Application.OpenForms.OfType<MainFrm>().Any(f => f.Visible && !before.Contains(f));
            LoadFrm loadFrm = new LoadFrm();
            try
            {
                loadFrm.Show();
                Assert.True(DeviceStandIn.WaitFor(() => loadFrm.Controls.Find("RefriSysSelectLab2", true).Length == 1, 30));
                Assert.Single(loadFrm.Controls.Find("RefriSysSelectLab0", true));

                // The user picks system 2 and presses the select button.
                Label row = (Label)loadFrm.Controls.Find("RefriSysSelectLab2", true)[0];
                typeof(LoadFrm).GetMethod("RefriSysSelectLab_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loadFrm, new object[] { row, EventArgs.Empty });
                Field<Button>(loadFrm, "OKBtn").PerformClick();

                // SearchFinish closes LoadFrm and opens MainFrm.
                Assert.True(DeviceStandIn.WaitFor(opened, 120));
                Assert.Equal(new[] { 104, 105 }, PubParameterUnit.G_dicSystemAddress["ODU"].Select(c => c.address).ToArray());
                Assert.Equal(new[] { 3, 4 }, PubParameterUnit.G_dicSystemAddress["IDU"].Select(c => c.address).ToArray());
                PublicAPI.DBURL = DBMethod.G_DBConnStr;
                DataTable table = DBMethod.QueryRec("select system_model, address from ConfigTree_Table order by ID");
                Assert.Equal(new[] { "SYSTEM 104", "ODU 104", "ODU 105", "IDU 3", "IDU 4" },
                    table.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).ToArray());
            }
            finally
            {
                // The monitor loop runs only once MainFrm is open; otherwise the search is stopped.
                if (opened()) clsMonitor.subLastClear(); else clsMonitor.subStopSearchSystemAddress();
                // MainFrm's clock thread runs for the life of the process (it ends with the program):
                // the window is hidden, not disposed.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form is MainFrm) form.Hide(); else if (form is LoadFrm) form.Dispose();
                }
                DeviceStandIn.Stop();
            }
        }
    }
}
