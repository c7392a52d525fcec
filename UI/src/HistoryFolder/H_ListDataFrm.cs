/*
 * Holds one borderless, docked history list view, created on demand by GetWindow, which hands
 * display to a ListDataGrid built with a reference to this form. The public properties hold
 * controls that other code sets. Loading sets the shared H_isListChartPlay flag, applies language
 * and shows the current frame. Closing clears the flag, and activation records this form's name as
 * the current MDI child.
 */
using System;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using UI.MonitorFolder;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史列表数据视图
    /// </summary>
    public partial class H_ListDataFrm : Form
    {
        private static H_ListDataFrm instance;

        public static H_ListDataFrm GetWindow()
        {
            // A disposed instance is replaced, so reopening after a close builds a new form and
            // Load runs again.
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_ListDataFrm();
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

        private ListDataGrid listDataGrid;

        public H_ListDataFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.listDataGrid = new ListDataGrid(this);
            // 
            // H_ListDataFrm
            // 
            this.Name = "H_ListDataFrm";
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.H_ListDataFrm_Load);
            this.Activated += new EventHandler(this.H_ListDataFrm_Activated);
            this.FormClosed += new FormClosedEventHandler(this.H_ListDataFrm_FormClosed);
            this.ResumeLayout(false);
        }

        private void H_ListDataFrm_Load(object sender, EventArgs e)
        {
            // 回放换帧时MainFrmHis据此调用RefreshData
            PubParameterUnit.H_isListChartPlay = true;
            // The language is applied before the first RefreshData, so the grid's texts are
            // already set when the first frame is shown.
            listDataGrid.subInitLanguage(this);
            RefreshData();
        }

        private void H_ListDataFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
        }

        private void H_ListDataFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared on close, so this form no longer counts as a playback target.
            PubParameterUnit.H_isListChartPlay = false;
        }

        /// <summary>
        /// 显示当前帧(clsHistory.InsertQuery放入队列的一帧)
        /// </summary>
        public void RefreshData()
        {
            listDataGrid.RefreshData();
        }
    }
}
