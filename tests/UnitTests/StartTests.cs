using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using DAL;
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

        [Fact]
        public void InsertRec_WritesIntoTheDatabaseThatCreateDBAndTableMade()
        {
            string dbUrl = PublicAPI.DBURL, connection = DBMethod.G_DBConnStr;
            try
            {
                // As the monitor's start does: a new recording file with its tables, opened plainly.
                Assert.True(DBMethod.CreateDBAndTable(Application.StartupPath));
                Assert.True(DBMethod.InsertRec("insert into ConfigTree_Table(system_model, address) values('ODU', 104)"));
                DataTable table = DBMethod.QueryRec("select system_model, address from ConfigTree_Table");
                Assert.Equal("ODU 104", table.Rows[0][0] + " " + table.Rows[0][1]);
            }
            finally
            {
                PublicAPI.DBURL = dbUrl;
                DBMethod.G_DBConnStr = connection;
            }
        }
    }
}
