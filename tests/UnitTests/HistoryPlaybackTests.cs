using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using DAL;
using Model.Entity;
using Model.Enum;
using UI;
using Xunit;

namespace UnitTests
{
    /// <summary>
    /// A recording of three frames, written with clsMonitor's own insert statements into a database
    /// made by DBMethod.CreateDBAndTable, opened the way the inlet's History entry opens it
    /// (LoadFrm without a search, clsHistory.ImDBmain, code 10). clsHistory keeps the recording's
    /// configuration in static fields that take one file per process, so all tests share this one.
    /// </summary>
    public class HistoryRecordingFixture : IDisposable
    {
        // Frame 1..3: T4 of the system row, HP and ambient temperature OET of the ODU; 35 is only
        // in frame 3.
        public static readonly string[] T4 = { "20", "21", "35" };
        public static readonly string[] HP = { "2.7", "2.8", "2.9" };
        public static readonly string[] OET = { "30", "31", "32" };
        public static readonly DateTime Start = new DateTime(2026, 1, 5, 9, 30, 0);

        public readonly InletMFrm Inlet;
        public readonly MainFrmHis Form;
        public readonly string FrameNoAtOpen, TotalAtOpen, T4AtOpen;
        private readonly E_Temperature temperatureType = PubParameterUnit.G_TemperatureType;

        public HistoryRecordingFixture()
        {
            HistoryTests.ProgramStart();
            Inlet = new InletMFrm();
            Inlet.Show();
            string path = MakeRecording();
            Form = HistoryTests.OpenHistory(Inlet, path) as MainFrmHis;
            Assert.NotNull(Form);
            HistoryTests.PumpUntil(() => PubParameterUnit.ImDBresult);
            FrameNoAtOpen = Form.Controls.Find("lblFrameNo", true)[0].Text;
            TotalAtOpen = Form.Controls.Find("lblTotalFrameNo", true)[0].Text;
            T4AtOpen = clsHistory.dt_SYS.Rows[0]["T4"].ToString();
        }

        private static object Call(string name, params object[] args)
        {
            return typeof(clsMonitor).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        private static void Set(string name, object value)
        {
            typeof(clsMonitor).GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
        }

        /// <summary>
        /// Entity with every text property "1" (the builders of both sides parse them), then the
        /// given values.
        /// </summary>
        private static T Entity<T>(int frameNo, int address, params string[] values) where T : new()
        {
            T entity = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                if (p.PropertyType == typeof(string)) p.SetValue(entity, "1", null);
            }
            typeof(T).GetProperty("FrameNo").SetValue(entity, frameNo, null);
            typeof(T).GetProperty("Date").SetValue(entity, Start.AddSeconds(frameNo - 1), null);
            typeof(T).GetProperty("Address").SetValue(entity, address, null);
            typeof(T).GetProperty("DataHave").SetValue(entity, true, null);
            for (int i = 0; i < values.Length; i += 2)
            {
                PropertyInfo p = typeof(T).GetProperty(values[i]);
                p.SetValue(entity, Convert.ChangeType(values[i + 1], p.PropertyType), null);
            }
            return entity;
        }

        /// <summary>
        /// One RHS system (address 0) with one 10 HP ODU and two IDUs, as addressing leaves
        /// clsMonitor; three frames as its polling loop writes them (no trigger: real tables).
        /// </summary>
        private static string MakeRecording()
        {
            string folder = Path.Combine(Path.GetTempPath(), "history-recording-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Assert.True(DBMethod.CreateDBAndTable(folder));
            string connection = PublicAPI.DBURL;

            // the run-mode texts the statements use come from LoadFrm's Load, as in a monitoring run
            LoadFrm load = new LoadFrm();
            load.is_Monitor = false;
            load.Show();
            load.Close();
            PubParameterUnit.G_TemperatureType = E_Temperature.Celsius;
            clsMonitor.m_intSystemModel = (int)E_SystemModel.RHS;
            Set("m_intRunModel", 2);
            Set("m_intSelectSystem", 0);
            Set("m_intTotalHP", 10);
            Set("m_intODUNums", 1);
            Set("m_intIDUNums", 2);
            Set("m_intHaveMS", 0);
            Set("m_dicSystemAddress", new Dictionary<string, List<ConfigTree>> {
                { "SYSTEM", new List<ConfigTree> { new ConfigTree { address = 0, SystemModelEnum = E_SystemModel.RHS, HPint = 10, TonInt = 8, RunModelEnum = E_RunModel.OFF } } },
                { "MS", new List<ConfigTree>() },
                { "ODU", new List<ConfigTree> { new ConfigTree { address = 96, SystemModelEnum = E_SystemModel.RHS, HPint = 10 } } },
                { "IDU", new List<ConfigTree> { new ConfigTree { address = 0, HPint = 28 }, new ConfigTree { address = 1, HPint = 28 } } } });

            List<string> statements = new List<string> { (string)Call("funJoinAddressInsertString") };
            Call("subJoinDBInsertStringHead", false);
            for (int f = 1; f <= 3; f++)
            {
                var dic = new Dictionary<string, object> {
                    { "SYSTEM", new List<SystemEntity> { Entity<SystemEntity>(f, 0, "T4", T4[f - 1], "ODUTs", "1") } },
                    { "MS", new List<MSEntity>() },
                    { "ODU", new List<OutDoorEntity> { Entity<OutDoorEntity>(f, 96, "HP", HP[f - 1], "OET", OET[f - 1], "MHP", "10", "RER", "10", "CF1", "10") } },
                    { "IDU", new List<InDoorEntity> { Entity<InDoorEntity>(f, 0, "IDUHP2", "5"), Entity<InDoorEntity>(f, 1, "IDUHP2", "5") } } };
                statements.AddRange(Call("subJoinDBInsertString", dic, f).ToString().Split('|'));
            }
            // as DBApp runs an Execute: the statements joined with '|', in order, in one transaction
            using (SQLiteConnection conn = new SQLiteConnection(connection))
            {
                conn.Open();
                SQLiteTransaction tran = conn.BeginTransaction();
                foreach (string sql in statements.Where(s => s.Trim().Length > 0))
                {
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.Transaction = tran;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            return new SQLiteConnectionStringBuilder(connection).DataSource;
        }

        public void Dispose()
        {
            // Closing MainFrmHis ends the process (its FormClosed), so it is only hidden; the views
            // it opened are closed, as they clear their play flags then.
            foreach (Form child in Form.MdiChildren)
            {
                child.Close();
            }
            Form.Hide();
            Inlet.Hide();
            // the recording's unit (clsHistory takes it from the file) is not left to other tests
            PubParameterUnit.G_TemperatureType = temperatureType;
        }
    }

    public class HistoryTests : IClassFixture<HistoryRecordingFixture>
    {
        private readonly HistoryRecordingFixture fx;

        public HistoryTests(HistoryRecordingFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>
        /// What Program.Main sets up before the inlet.
        /// </summary>
        internal static void ProgramStart()
        {
            LanguageUnit.SetInitLanguageByWPF("OutType", true);
            if (PubParameterUnit.listOutType.Count == 0)
            {
                foreach (DictionaryEntry entry in LanguageUnit.SetInitLanguageByWPF("OutType", false))
                {
                    PubParameterUnit.listOutType.Add(new Languages(entry.Key.ToString(), entry.Value.ToString()));
                }
            }
            typeof(MainFrmHis).Assembly.GetType("UI.Program").GetMethod("LoadSystemConfig").Invoke(null, null);
        }

        internal static void PumpUntil(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// The inlet's History entry after its file dialog: the path into DBURL, LoadFrm without a
        /// search, clsHistory.ImDBmain. Returns the form LoadFrm opens on code 10, or null when the
        /// inlet is back.
        /// </summary>
        internal static Form OpenHistory(InletMFrm inlet, string path)
        {
            PublicAPI.DBURL = path;
            typeof(InletMFrm).GetMethod("OpenLoadFrm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(inlet, new object[] { false, false });
            List<Form> before = Application.OpenForms.OfType<MainFrmHis>().Cast<Form>().ToList();
            new clsHistory().ImDBmain();
            Form found = null;
            PumpUntil(() => (found = Application.OpenForms.OfType<MainFrmHis>().FirstOrDefault(f => f.Visible && !before.Contains(f))) != null
                || Application.OpenForms.OfType<MsgBox>().Any());
            return found;
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)fx.Form.Controls.Find(name, true).Single();
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// A view opened from its left button (the play and frame buttons work only then), and
        /// playback on frame 1 through the scroll bar.
        /// </summary>
        private void AtFrameOne()
        {
            Click(Find<Control>("ListDataBtn"));
            Assert.True((bool)typeof(MainFrmHis).GetField("IsButtonUSE", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fx.Form));
            Find<HScrollBar>("hScrollBar1").Value = 1;
            Application.DoEvents();
            Assert.Equal("1", Find<Label>("lblFrameNo").Text);
        }

        [Fact]
        public void OpensOnFrameOne_NextFrameShowsFrameTwo()
        {
            Assert.Equal("1", fx.FrameNoAtOpen);
            Assert.Equal("3", fx.TotalAtOpen);
            Assert.Equal(HistoryRecordingFixture.T4[0], fx.T4AtOpen);
            AtFrameOne();
            Find<Button>("button2").PerformClick();
            Application.DoEvents();
            Assert.Equal(2, PubParameterUnit.Cur_FrameNo);
            Assert.Equal("2", Find<Label>("lblFrameNo").Text);
            Assert.Equal("01/05/2026 09:30:01", Find<Label>("lblTime").Text);
            Assert.Equal(HistoryRecordingFixture.T4[1], clsHistory.dt_SYS.Rows[0]["T4"].ToString());
            Assert.Equal(HistoryRecordingFixture.HP[1], clsHistory.dt_ODU.Rows[0]["HP"].ToString());
            // the list view opened from ListDataBtn shows the ambient temperature of the ODU
            DataGridView odu = (DataGridView)fx.Form.ActiveMdiChild.Controls.Find("outdoor_dgv", true).First();
            Assert.Equal(HistoryRecordingFixture.OET[1], odu.Rows[10].Cells[1].Value);
        }

        [Fact]
        public void SearchForValueOnlyInFrameThree_MovesThere()
        {
            AtFrameOne();
            ComboBox item = Find<ComboBox>("MainFrmHisDataSelction");
            item.SelectedIndex = item.Items.IndexOf("System/T4");
            ComboBox condition = Find<ComboBox>("MainFrmHisCondition");
            condition.SelectedIndex = condition.Items.IndexOf("=");
            Find<TextBox>("MainFrmHisSearchrange").Text = HistoryRecordingFixture.T4[2];
            Find<Button>("btnHistorySearch").PerformClick();
            PumpUntil(() => Find<Label>("lblFrameNo").Text == "3");
            Assert.Equal(3, PubParameterUnit.Cur_FrameNo);
            Assert.Equal(HistoryRecordingFixture.HP[2], clsHistory.dt_ODU.Rows[0]["HP"].ToString());
        }

        [Fact]
        public void CodeList_OpensInMainFrmHis_FromItsButtonAndCode50()
        {
            Click(Find<Control>("ListDataBtn"));
            Click(Find<Control>("CodeListBtn"));
            UI.MonitorFolder.M_CodeListFrm codeList = UI.MonitorFolder.M_CodeListFrm.GetWindow();
            Assert.Same(fx.Form, codeList.MdiParent);
            // a view's fault label sends code 50 to the main window, which LoadFrm made MainFrmHis
            PublicAPI.MainFrmHandle = (int)fx.Form.Handle;
            PublicAPI.DisplayCodeList("E3");
            DataGridView dgv = (DataGridView)codeList.Controls.Find("codeList_dgv", true).First();
            Assert.Equal("E03", dgv.SelectedRows[0].Cells["check_code"].Value);
        }

        [Fact]
        public void FileThatIsNoRecording_Message115_BackToTheInlet()
        {
            string path = Path.Combine(Path.GetTempPath(), "history-not-a-recording-" + Guid.NewGuid().ToString("N") + ".db");
            File.WriteAllText(path, "not a recording");
            int mainFrmHandle = PublicAPI.MainFrmHandle;
            string dbUrl = PublicAPI.DBURL;
            PublicAPI.MainFrmHandle = 0;    // as when the inlet is the first window
            try
            {
                Assert.Null(OpenHistory(fx.Inlet, path));
                Assert.False(fx.Inlet.Visible);
                MsgBox box = Application.OpenForms.OfType<MsgBox>().Single();
                Assert.Equal(LanguageUnit.GetLanguageErrorMessage("115"), box.Controls["msgLabel"].Text);
                box.Invoke(new MethodInvoker(delegate { ((Button)box.Controls["okButton"]).PerformClick(); }));
                PumpUntil(() => fx.Inlet.Visible && !Application.OpenForms.OfType<LoadFrm>().Any());
            }
            finally
            {
                PublicAPI.MainFrmHandle = mainFrmHandle;
                PublicAPI.DBURL = dbUrl;
                PubParameterUnit.ImDBresult = true;
            }
        }
    }
}
