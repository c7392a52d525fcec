using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    public class FaultRecordTests
    {
        /// <summary>
        /// The CSV choice of S_FaultExportFileFrm: ExportServer.exportFileDele with the table
        /// under "outdoor" writes OutDoor&lt;time&gt;.csv into the folder, a header line of the
        /// column names the language file gives M_FaultRecordFrm, then one line per record.
        /// </summary>
        [Fact]
        public void FaultCsvExport_WritesHeaderAndOneLinePerRecord()
        {
            Hashtable texts = LanguageUnit.SetInitLanguageByWPF("M_FaultRecordFrm", true);
            PubParameterUnit.faultODU = ((string)texts["faultodu_rhs"]).Split(',');
            clsFaultRecordData.subInitFaultODUDataTable();
            DataTable table = clsFaultRecordData.tableFaultODUData;
            for (int i = 0; i < 4; i++)
            {
                DataRow row = table.NewRow();
                row[0] = "0";
                row[1] = "2024-01-0" + (i + 1);
                row[2] = "96";
                table.Rows.Add(row);
            }
            string folder = TestFolder("fault-csv");
            Dictionary<string, DataTable> dtExport = new Dictionary<string, DataTable>();
            dtExport.Add("outdoor", table);

            new ExportServer().exportFileDele("", dtExport, "csv", folder, "");

            Assert.Equal(LanguageUnit.GetLanguageErrorMessage("4001"), UiWait.MessageBoxText(20000));
            string file = Directory.GetFiles(folder, "OutDoor*.csv").Single();
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(5, lines.Length);
            Assert.Equal(string.Join(",", PubParameterUnit.faultODU), lines[0]);
            Assert.StartsWith("0,2024-01-03,96,", lines[3]);
            Assert.Equal(50, lines[4].Split(',').Length);
        }

        /// <summary>
        /// From the program's start on the stand-in: MainFrm's seventh left button opens the
        /// fault view, which reads the three groups of 30 records while the monitor loop pauses.
        /// The stand-in answers records 0..27 of each group (one ODU) and leaves 28 and 29 silent:
        /// the view shows 3 x 28 ODU records, none for the silent ones.
        /// </summary>
        [Fact]
        public void FaultView_ReadOnTheStandIn_ShowsItsValidRecordsAndSkipsTheSilentOnes()
        {
            using (MonitorSession session = new MonitorSession(Settings(28)))
            {
                Click(session.Main, "FaultBtn");
                M_FaultRecordFrm view = session.Main.MdiChildren.OfType<M_FaultRecordFrm>().Single();
                DataGridView odu = Find<DataGridView>(view, "faultODU_dgv");
                try
                {
                    Assert.True(MonitorSession.Pump(() => odu.Rows.Count > 0, 90000), "no code 12 from the fault read");
                    Assert.Equal(84, odu.Rows.Count);
                    Assert.Equal(84, Find<DataGridView>(view, "faultSystem_dgv").Rows.Count);
                    Assert.Equal(84, Find<DataGridView>(view, "faultMS_dgv").Rows.Count);
                    DataTable table = clsFaultRecordData.tableFaultODUData;
                    Assert.Same(table, odu.DataSource);
                    // Columns named by the language file, in FaultRHSOutDoorEntity's property order.
                    Assert.Equal(50, table.Columns.Count);
                    Assert.Equal("Type", table.Columns[3].ColumnName);
                    for (int group = 0; group < 3; group++)
                        Assert.Equal(28, table.Select("GroupNo = '" + group + "'").Length);
                    Assert.Equal("96", table.Rows[0]["Address"]);
                    Assert.Equal("RHS", table.Rows[0]["Type"]);
                    Assert.True(Find<Button>(view, "exportBtn").Enabled);
                }
                finally
                {
                    view.Close();
                }
            }
        }

        /// <summary>Settings of the stand-in: one RHS system, one ODU, all 96 IDU addresses (none silent during addressing), MS boxes.</summary>
        internal static string Settings(int faultRecords)
        {
            return "{\"systems\": {\"0\": {\"model\": 1, \"odus\": [0], \"idus\": [" + string.Join(", ", Enumerable.Range(0, 96))
                + "], \"ms\": [[1, 2], [5]]}}, \"fault_records\": " + faultRecords + "}";
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First(c => c.Name == name);
        }

        /// <summary>A click on one of MainFrm's controls, as the mouse gives it.</summary>
        internal static void Click(Control parent, string name)
        {
            Control control = Find<Control>(parent, name);
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        internal static string TestFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "vrf-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>
    /// Waits for what the program shows from its worker threads: message boxes (closed after
    /// reading their text).
    /// </summary>
    internal static class UiWait
    {
        public static string MessageBoxText(int timeoutMs)
        {
            DateTime until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < until)
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is SelectMsgBox && f.IsHandleCreated && f.Visible);
                if (box != null)
                {
                    string text = null;
                    box.Invoke(new MethodInvoker(delegate
                    {
                        text = box.Controls["msgLabel"].Text;
                        box.Close();
                    }));
                    return text;
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return null;
        }
    }
}
