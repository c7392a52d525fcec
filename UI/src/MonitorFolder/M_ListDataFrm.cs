/*
 * Hosts a ListDataGrid in a borderless child form and refreshes it, once a second, when the
 * newest-data queue holds a different frame object from last time. GetWindow returns the single
 * live instance. While the form is open, PubParameterUnit.H_isListChartPlay is true, and the close
 * handler stops the timer and clears the flag.
 */
using System;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using Model.Enum;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 列表数据视图
    /// </summary>
    public partial class M_ListDataFrm : Form
    {
        private static M_ListDataFrm instance;

        public static M_ListDataFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_ListDataFrm();
            }
            return instance;
        }

        public FrmLeftBtnW SysStaBtn { get; set; }
        public FrmLeftBtnW RefriSysBtn { get; set; }
        public FrmLeftBtnW RefriCycleBtn { get; set; }
        public FrmLeftBtnW GraphsChartBtn { get; set; }
        public FrmLeftBtnW CodeListBtn { get; set; }
        public FrmLeftBtnW ListDataBtn { get; set; }
        public FrmLeftBtnW FaultBtn { get; set; }

        private ListDataGrid listDataGrid;
        private Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 上次显示的一帧
        /// </summary>
        private object lastFrame = null;

        public M_ListDataFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.listDataGrid = new ListDataGrid(this);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // M_ListDataFrm
            // 
            this.Name = "M_ListDataFrm";
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.M_ListDataFrm_Load);
            this.Activated += new EventHandler(this.M_ListDataFrm_Activated);
            this.FormClosed += new FormClosedEventHandler(this.M_ListDataFrm_FormClosed);
            this.ResumeLayout(false);
        }

        private void M_ListDataFrm_Load(object sender, EventArgs e)
        {
            PubParameterUnit.H_isListChartPlay = true;
            // The language texts must load before the first refresh, because RefreshData passes
            // the tables that subInitLanguage fills.
            listDataGrid.subInitLanguage(this);
            // The immediate tick shows data without waiting for the first one-second interval.
            timer1_Tick(null, null);
            timer1.Start();
        }

        /// <summary>
        /// 队列中有新的一帧时刷新表格
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            object frame = PubMethodUnit.GetUIDataQueue(E_Queue.NewestData);
            // This is a reference comparison: the same frame object is skipped, while a new object
            // triggers a refresh even if its contents are equal.
            if (frame == null || frame == lastFrame)
                return;
            lastFrame = frame;
            listDataGrid.RefreshData();
        }

        private void M_ListDataFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
        }

        private void M_ListDataFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops first so that no tick runs after the flag is cleared.
            timer1.Stop();
            PubParameterUnit.H_isListChartPlay = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
