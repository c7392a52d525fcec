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
