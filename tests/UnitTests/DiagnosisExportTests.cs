using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using DAL;
using UI;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    public class DiagnosisExportTests
    {
        /// <summary>
        /// MainFrm's export action (popup action 4) on a run recorded on the stand-in by the
        /// monitor's own SQL through DBApp: S_ExportFileFrm fills the time range from
        /// exportFileTimeDefault, and with CSV, all three tables and a folder chosen, exportFileDele
        /// writes ExportRHSODU_Table/ExportIDU_Table/ExportMS_Table-&lt;time&gt;-1.csv with a header
        /// line and every recorded row; code 43 closes the window, then message 4001.
        /// </summary>
        [Fact]
        public void ExportData_RecordedRun_WritesOduIduMsCsvFilesWithItsRows()
        {
            using (new MonitorSession(FaultRecordTests.Settings(3)))
            {
                Assert.True(MonitorSession.Pump(() => Count("ExportIDU_Table") >= 3 * 96, 60000), "no frames recorded");
            }
            // The loop is stopped: the recorded file is complete.
            // the second sensors' pressures as the system frame gives them: low in hundredths, high in tenths of MPa
            DataRow pressures = DBMethod.QueryRec("select LPS1, HPS2 from RefrigerantSystem_Table limit 1").Rows[0];
            Assert.Equal("0.8", pressures["LPS1"]);
            Assert.Equal("2.5", pressures["HPS2"]);
            Dictionary<string, int> rows = new Dictionary<string, int>();
            foreach (string table in new[] { "ExportRHSODU_Table", "ExportIDU_Table", "ExportMS_Table" })
                rows[table] = Count(table);
            string folder = FaultRecordTests.TestFolder("export");

            S_ExportFileFrm form = S_ExportFileFrm.GetWindow();
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer();
            user.Interval = 200;
            user.Tick += delegate
            {
                user.Stop();
                FaultRecordTests.Find<ComboBoxW>(form, "ExFormatComBoxW").SelectedIndex = 0;
                FaultRecordTests.Find<TextBox>(form, "pathTxt").Text = folder;
                FaultRecordTests.Find<Button>(form, "Exportbtn").PerformClick();
            };
            user.Start();
            Thread closer = new Thread(delegate () { Thread.Sleep(60000); if (form.Visible) form.Invoke(new MethodInvoker(form.Close)); });
            closer.IsBackground = true;
            closer.Start();
            form.ShowDialog();
            Assert.Equal(LanguageUnit.GetLanguageErrorMessage("4001"), UiWait.MessageBoxText(20000));

            foreach (KeyValuePair<string, int> table in rows)
            {
                string file = Directory.GetFiles(folder, table.Key + "-*-1.csv").Single();
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(table.Value + 1, lines.Length);
                Assert.StartsWith("ID,FrameNo,mDateTime,RefSys_Address,Address,", lines[0]);
            }
            Assert.Empty(Directory.GetFiles(folder, "*-tmp.csv"));
        }

        /// <summary>
        /// ExportFiles on ODU frames 1..10000, exactly one file's rows: the span divides evenly,
        /// and the one full file holds every frame.
        /// </summary>
        [Fact]
        public void ExportData_FramesFillWholeFiles_WritesEveryFrame()
        {
            string folder = FaultRecordTests.TestFolder("export-whole");
            Assert.True(DBMethod.CreateDBAndTable(folder));
            using (SQLiteConnection conn = new SQLiteConnection(PublicAPI.DBURL))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "with recursive n(x) as (select 1 union all select x + 1 from n where x < @rows) "
                    + "insert into ExportRHSODU_Table (FrameNo, mDateTime) select x, @time from n";
                cmd.Parameters.AddWithValue("@rows", 10000);
                cmd.Parameters.AddWithValue("@time", "2026-01-05T09:30:00");
                cmd.ExecuteNonQuery();
            }
            // as S_ExportFileFrm's Export with only ODU ticked, CSV and the records' time
            ExportFiles.strODUTableName = "ExportRHSODU_Table";
            PubParameterUnit.G_EXtypesODU = "odu";
            PubParameterUnit.G_EXtypesIDU = "";
            PubParameterUnit.G_EXtypesMS = "";
            PubParameterUnit.G_EXformatCSV = "csv";
            PubParameterUnit.G_EXformatEXCEL = "";
            PubParameterUnit.G_EXTimeSTART = PubParameterUnit.G_EXTimeEND = "2026-01-05T09:30:00";
            PubParameterUnit.G_EXPath = folder;

            new ExportFiles().exportFileDele("");

            Assert.Equal(LanguageUnit.GetLanguageErrorMessage("4001"), UiWait.MessageBoxText(60000));
            string file = Directory.GetFiles(folder, "ExportRHSODU_Table-*-1.csv").Single();
            Assert.Equal(10001, File.ReadAllLines(file).Length);
        }

        /// <summary>
        /// MainFrm's diagnosis (popup action 1, SendAction(1)) on the stand-in, with the main window
        /// open past 30 minutes (RunTime): the checks pass, the header ODU takes DE, the
        /// stand-in's constant values are stable after the first 5-minute round, and code 11
        /// brings DiagnosisResult with the result text and clsDiagnosisData's ten result rows.
        /// </summary>
        [Fact]
        public void Diagnosis_OnTheStandIn_EndsWithCode11AndShowsTheResultTable()
        {
            using (MonitorSession session = new MonitorSession(FaultRecordTests.Settings(3)))
            {
                PubParameterUnit.RunTime = 31 * 60;
                string resultText = null;
                string message = null;
                List<string> cells = new List<string>();
                // The text the diagnosis button draws once code 20 has shown the diagnosis time label
                RoundRectControl button = FaultRecordTests.Find<RoundRectControl>(session.Main, "diagnnosisBtn");
                string runningText = null;
                System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer();
                watch.Interval = 500;
                watch.Tick += delegate
                {
                    if (runningText == null && FaultRecordTests.Find<Label>(session.Main, "DiagnosisTtimeLbl").Visible)
                        runningText = button.btnTXT;
                    DiagnosisResult result = Application.OpenForms.OfType<DiagnosisResult>().FirstOrDefault(f => f.Visible);
                    if (result != null)
                    {
                        watch.Stop();
                        resultText = FaultRecordTests.Find<Label>(result, "resultLbl").Text;
                        DataGridView dgv = FaultRecordTests.Find<DataGridView>(result, "diagnosisResult_dgv");
                        cells.Add(dgv.Columns[1].HeaderText);
                        foreach (DataGridViewRow row in dgv.Rows)
                            cells.Add(row.Cells[1].Value + "=" + row.Cells[2].Value + "/" + row.Cells[6].Value);
                        result.Close();
                    }
                    SelectMsgBox box = Application.OpenForms.OfType<SelectMsgBox>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        watch.Stop();
                        message = box.Controls["msgLabel"].Text;
                        box.Close();
                    }
                };
                watch.Start();
                typeof(MainFrm).GetMethod("SendAction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(session.Main, new object[] { 1 });

                MonitorSession.Pump(() => resultText != null || message != null, 8 * 60 * 1000);
                Assert.Null(message);
                // MainFrm shows the language text (DiagnosisResult's mdiagnosis_<n>) of GetResult's code.
                string code = clsDiagnosisData.GetResult();
                Assert.Equal(LanguageUnit.SetInitLanguageByWPF("DiagnosisResult", false)["mdiagnosis_" + code], resultText);
                DataTable table = clsDiagnosisData.tableDiagnosisResult;
                Assert.Equal(10, table.Rows.Count);
                Assert.Equal(11, cells.Count);
                Assert.Equal("Item", cells[0]);
                Assert.Equal("Last fault code", table.Rows[0]["item"]);
                Assert.Equal("Te-Tes", table.Rows[1]["item"]);
                // the indoor SH average row: the stand-in's IDUs give T2B 12 - T2A 6
                Assert.Equal("6.0", table.Rows[9]["result_value"]);
                Assert.All(cells.Skip(1), c => Assert.Matches("=.*/[123]$", c));
                Assert.False(PubParameterUnit.G_Diagnosis_Flag);
                Assert.Equal("正在诊断...", runningText);
                Assert.Equal("Diagnosis", button.btnTXT);
            }
        }

        /// <summary>count(*) of a table of the run's file; 0 while DBApp holds it.</summary>
        private static int Count(string table)
        {
            try
            {
                return DBMethod.QueryRecInt("select count(*) from " + table);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
