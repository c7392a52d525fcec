/*
 * Replays the system-status view for the frame at the newest slot of the UI queue. Load lays out
 * the docked panels and builds the outdoor and indoor unit controls into autoScrollPanel1 through
 * M_SystemStatusFrm.CreateUnits, which also fills the two address-keyed dictionaries. It then
 * applies language text and raises H_isSysStaChartPlay, so the history main form calls RefreshData
 * on each frame change. RefreshData clones the frame and lets M_SystemStatusFrm.ShowFrame update
 * the header control and the unit controls found in those dictionaries. Activated and FormClosed
 * maintain the left navigation button images, and skip that work when no buttons were supplied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using Model.Enum;
using UI.MonitorFolder;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史系统状态视图：显示 clsHistory 放入 UI 队列的回放帧，内机不可点选
    /// </summary>
    public partial class H_SystemStatusFrm : Form
    {
        private static H_SystemStatusFrm instance;

        /// <summary>
        /// Returns the cached form, building a new one when none exists yet or the previous one has
        /// been disposed.
        /// </summary>
        public static H_SystemStatusFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_SystemStatusFrm();
            }
            return instance;
        }

        public FrmLeftBtnW SysStaBtn { get; set; }
        public FrmLeftBtnW RefriSysBtn { get; set; }
        public FrmLeftBtnW RefriCycleBtn { get; set; }
        public FrmLeftBtnW GraphsChartBtn { get; set; }
        public FrmLeftBtnW CodeListBtn { get; set; }
        public FrmLeftBtnW ListDataBtn { get; set; }

        public H_PlayBT PlybtClk { get; set; }

        public Label HisMainFrNoTxb { get; set; }

        public Label HisMainDateTxb { get; set; }

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private TitleW titleW1;
        private SystemSystemW systemSystemW1;
        private AutoScrollPanel autoScrollPanel1;

        //室外机、室内机控件，按地址
        private Dictionary<int, SystemOutDoorW> dicOutDoor = new Dictionary<int, SystemOutDoorW>();
        private Dictionary<int, SystemInDoorW> dicInDoor = new Dictionary<int, SystemInDoorW>();

        public H_SystemStatusFrm()
        {
            InitializeComponent();
        }

        private void H_SystemStatusFrm_Load(object sender, EventArgs e)
        {
            //先按停靠排好面板，室内机按面板宽度换行
            this.PerformLayout();
            // Builds each unit control once; later frames only update these controls, found by
            // address in the two dictionaries.
            M_SystemStatusFrm.CreateUnits(this.autoScrollPanel1, this.dicOutDoor, this.dicInDoor, true);
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("历史系统状态图语言初始化异常", ex);
            }
            //播放时 MainFrmHis 换帧后调用 RefreshData
            PubParameterUnit.H_isSysStaChartPlay = true;
            this.RefreshData();
        }

        /// <summary>
        /// 显示 UI 队列中最新的一帧(clsHistory.InsertQuery 放入的当前回放帧)
        /// </summary>
        public void RefreshData()
        {
            Dictionary<string, object> dicData = (Dictionary<string, object>)PubMethodUnit.GetUIDataQueue(E_Queue.NewestData);
            // An empty queue leaves the current display untouched.
            if (dicData == null)
                return;
            try
            {
                //队列中的帧其它视图也要用，换算在副本上做
                M_SystemStatusFrm.ShowFrame((Dictionary<string, object>)PubMethodUnit.Clone(dicData), this.systemSystemW1, this.dicOutDoor, this.dicInDoor);
            }
            catch (Exception ex)
            {
                // A frame that fails to display is logged and skipped, so playback continues on
                // the next frame change.
                Logs.LogInfo("历史系统状态图显示异常", ex);
            }
        }

        /// <summary>
        /// 本视图为当前子窗体：本按钮显示选中图，其它已打开视图的按钮显示背景图
        /// </summary>
        private void H_SystemStatusFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
            // MainFrmHis.systemStatusBT_Click 不交左侧按钮
            if (SysStaBtn == null)
                return;
            // Only views whose play flag is set get their button switched to the background image,
            // and each view clears its flag in FormClosed, so closed views keep their idle image.
            // These buttons are used without null checks, so they are expected whenever SysStaBtn
            // is supplied.
            if (PubParameterUnit.H_isRefSysChartPlay)
                RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
            if (PubParameterUnit.H_isRefCycChartPlay)
                RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
            if (PubParameterUnit.H_isGraphsChartPlay)
                GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnbackimage;
            if (PubParameterUnit.H_isListChartPlay)
                ListDataBtn.BackgroundImage = ListDataBtn.Btnbackimage;
            if (PubParameterUnit.H_isCodeChartPlay)
                CodeListBtn.BackgroundImage = CodeListBtn.Btnbackimage;
            SysStaBtn.BackgroundImage = SysStaBtn.Btnfrontimage;
        }

        private void H_SystemStatusFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            PubParameterUnit.H_isSysStaChartPlay = false;
            // The image is reset only when buttons were supplied, matching the guard in Activated.
            if (SysStaBtn != null)
                SysStaBtn.BackgroundImage = SysStaBtn.Btnleaveimage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking handles the last-added control first. titleW1 is not docked, so systemSystemW1
        /// takes the top strip, and autoScrollPanel1, added first, fills the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.titleW1 = new CommonUnit.ControlUnit.TitleW();
            this.systemSystemW1 = new CommonUnit.ControlUnit.SystemSystemW();
            this.autoScrollPanel1 = new CommonUnit.ControlUnit.AutoScrollPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleW1
            // 
            this.titleW1.Name = "titleW1";
            this.titleW1.Tag = "titleW";
            this.titleW1.Text = "titleW1";
            // 
            // systemSystemW1
            // 
            this.systemSystemW1.Dock = System.Windows.Forms.DockStyle.Top;
            this.systemSystemW1.Name = "systemSystemW1";
            this.systemSystemW1.Tag = "systemSystemW";
            // 
            // autoScrollPanel1
            // 
            this.autoScrollPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoScrollPanel1.Name = "autoScrollPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.autoScrollPanel1);
            this.panel1.Controls.Add(this.systemSystemW1);
            this.panel1.Controls.Add(this.titleW1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // H_SystemStatusFrm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "H_SystemStatusFrm";
            this.Text = "H_SystemStatusFrm";
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Activated += new System.EventHandler(this.H_SystemStatusFrm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.H_SystemStatusFrm_FormClosed);
            this.Load += new System.EventHandler(this.H_SystemStatusFrm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
