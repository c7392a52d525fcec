using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using Model.Entity;
using Model.Enum;
using UI;
using UI.HistoryFolder;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    /// <summary>
    /// The list view (M_ListDataFrm, tables from MonitorBusiness) and the code list
    /// (M_CodeListFrm) as the program opens them. Runs in out/, which holds Language/.
    /// </summary>
    public class ListDataCodeListTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First(c => c.Name == name);
        }

        /// <summary>
        /// What Program.Main and the system search (or the history file) leave behind: the
        /// language, the ODU types, the configuration of an RHS system with two ODUs (96 header,
        /// 97 follower) and one IDU.
        /// </summary>
        private static void SetUpRhsSystem()
        {
            LanguageUnit.SetInitLanguageByWPF("OutType", true);
            if (PubParameterUnit.listOutType.Count == 0)
                foreach (DictionaryEntry entry in LanguageUnit.SetInitLanguageByWPF("OutType", false))
                    PubParameterUnit.listOutType.Add(new Languages(entry.Key.ToString(), entry.Value.ToString()));
            PubParameterUnit.G_SystemConfig = new SystemConfig { CUnit = "0", CLanguage = "EN", CFrequency = "1" };
            PubParameterUnit.G_TemperatureType = E_Temperature.Celsius;
            PubParameterUnit.OutDoor_INV_Count = 1;
            PubParameterUnit.G_dicSystemAddress = new Dictionary<string, List<ConfigTree>>
            {
                { "SYSTEM", new List<ConfigTree> { new ConfigTree { address = 0, SystemModelEnum = E_SystemModel.RHS } } },
                { "ODU", new List<ConfigTree> { new ConfigTree { address = 96, HPint = 10, TonInt = 8 }, new ConfigTree { address = 97, HPint = 8, TonInt = 6 } } },
                { "IDU", new List<ConfigTree> { new ConfigTree { address = 1, HPint = 2 } } },
                { "MS", new List<ConfigTree>() }
            };
        }

        /// <summary>
        /// One frame into the UI queue: the follower 97 does not answer; the header has the
        /// given compressor 1 frequency CF1 and ambient temperature OET.
        /// </summary>
        private static void QueueFrame(string cf1, string oet)
        {
            PubMethodUnit.SetUIDataQueue(new Dictionary<string, object>
            {
                { "SYSTEM", new List<SystemEntity> { new SystemEntity { DataHave = true, ODUTs = 1, RM = 2, T4 = "30" } } },
                { "ODU", new List<OutDoorEntity>
                    {
                        new OutDoorEntity { Address = 96, DataHave = true, FP = "000", CF1 = cf1, OET = oet, MHP = "10", ODUTon = "8" },
                        new OutDoorEntity { Address = 97, DataHave = false }
                    } },
                { "IDU", new List<InDoorEntity> { new InDoorEntity { Address = 1, DataHave = true, RunModel = 2, FP = "00" } } },
                { "MS", new List<MSEntity>() }
            });
        }

        [Fact]
        public void ListView_OduTable_OneColumnPerOdu_OfflineDashes_OutOfRangeRed()
        {
            SetUpRhsSystem();
            // CF1 = 150 is outside 0..100.
            QueueFrame("150", "31");

            M_ListDataFrm form = M_ListDataFrm.GetWindow();
            form.Show();
            try
            {
                DataGridView odu = Find<DataGridView>(form, "outdoor_dgv");
                // Item names, then one column per configured ODU.
                Assert.Equal(3, odu.Columns.Count);
                Assert.Equal("Header", odu.Rows[0].Cells[1].Value);
                Assert.Equal("Follower1", odu.Rows[0].Cells[2].Value);
                Assert.Equal("Ambient temp. OET", odu.Rows[10].Cells[0].Value);
                Assert.Equal("31", odu.Rows[10].Cells[1].Value);
                Assert.Equal("--", odu.Rows[10].Cells[2].Value);
                Assert.Equal("Compressor 1 freq. CF1", odu.Rows[14].Cells[0].Value);
                Assert.Equal("150", odu.Rows[14].Cells[1].Value);
                Assert.Equal(Color.Red, odu.Rows[14].Cells[1].Style.ForeColor);
                Assert.Equal(Color.Black, odu.Rows[10].Cells[1].Style.ForeColor);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void HistoryListView_PlaysWhileOpen_ShowsEachFrameMainFrmHisRefreshes()
        {
            SetUpRhsSystem();
            QueueFrame("60", "31");
            H_ListDataFrm form = H_ListDataFrm.GetWindow();
            form.Show();
            try
            {
                // MainFrmHis refreshes the list view on a frame change only while this is set.
                Assert.True(PubParameterUnit.H_isListChartPlay);
                DataGridView odu = Find<DataGridView>(form, "outdoor_dgv");
                Assert.Equal("31", odu.Rows[10].Cells[1].Value);
                // clsHistory.InsertQuery puts the next frame into the queue, then RefreshData.
                QueueFrame("60", "28");
                form.RefreshData();
                Assert.Equal("28", odu.Rows[10].Cells[1].Value);
                Assert.Equal(Color.Black, odu.Rows[14].Cells[1].Style.ForeColor);
            }
            finally
            {
                form.Close();
            }
            Assert.False(PubParameterUnit.H_isListChartPlay);
        }

        [Fact]
        public void CodeList_AsFaultLabelOpensIt_SelectsTheCodeOrNothing()
        {
            PubParameterUnit.G_SystemConfig = new SystemConfig { CUnit = "0", CLanguage = "EN", CFrequency = "1" };
            LanguageUnit.SetInitLanguageByWPF("OutType", true);
            // The fault label of an IDU tile calls PublicAPI.DisplayCodeList; MainFrm takes its
            // code 50, opens the code list, resets it and shows the code.
            MainFrm main = new MainFrm();
            main.Show();
            try
            {
                PublicAPI.DisplayCodeList("E1");
                M_CodeListFrm form = M_CodeListFrm.GetWindow();
                Assert.Same(main, form.MdiParent);
                DataGridView dgv = Find<DataGridView>(form, "codeList_dgv");
                Assert.Single(dgv.SelectedRows);
                Assert.Equal("E01", dgv.SelectedRows[0].Cells["check_code"].Value);
                Assert.Contains("E01", Find<Label>(form, "helpLbl").Text);
                Assert.NotNull(Find<PictureBox>(form, "helpPic").Image);

                PublicAPI.DisplayCodeList("X9");
                Assert.Empty(dgv.SelectedRows);
                Assert.Equal("", Find<Label>(form, "helpLbl").Text);
                Assert.Null(Find<PictureBox>(form, "helpPic").Image);
            }
            finally
            {
                // Closing MainFrm ends the process (MainFrm_FormClosed), so it is only hidden.
                main.Hide();
            }
        }
    }
}
