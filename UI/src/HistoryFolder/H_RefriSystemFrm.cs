/*
 * Shows one history frame as a refrigerant-system diagram in a reusable form from GetWindow,
 * reading from the same converted frame source as the cycle view. Load sets H_isRefSysChartPlay so
 * the history main form calls RefreshData on each frame change, and FormClosed clears it.
 * RefreshData passes the whole frame dictionary to RefriSystemW. Activated, Deactivate and
 * FormClosed switch RefriSysBtn images, so the owner must set that button before the form is
 * activated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using RefriSystemUnit;
using UI.Business;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史冷媒系统视图：MainFrmHis换帧后调用RefreshData，显示UI队列中的当前帧
    /// </summary>
    public partial class H_RefriSystemFrm : Form
    {
        private static H_RefriSystemFrm instance;

        private Panel refriSystemPanel;

        public static H_RefriSystemFrm GetWindow()
        {
            // Rebuilt once the cached form is disposed, so the next open starts with a fresh
            // control and fresh handlers.
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_RefriSystemFrm();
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

        public H_RefriSystemFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.refriSystemPanel = new Panel();
            this.SuspendLayout();
            // refriSystemW放在Panel中：LanguageUnit只在子层处理RefriSystemW(按Tag取文字)
            this.refriSystemW.Name = "refriSystemW";
            this.refriSystemW.Tag = "refriSystemW";
            this.refriSystemW.Dock = DockStyle.Fill;
            this.refriSystemPanel.Name = "refriSystemPanel";
            this.refriSystemPanel.Dock = DockStyle.Fill;
            this.refriSystemPanel.Controls.Add(this.refriSystemW);
            this.Controls.Add(this.refriSystemPanel);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1310, 647);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "H_RefriSystemFrm";
            this.Text = "H_RefriSystemFrm";
            this.Dock = DockStyle.Fill;
            this.Load += new EventHandler(this.H_RefriSystemFrm_Load);
            this.Activated += new EventHandler(this.H_RefriSystemFrm_Activated);
            this.Deactivate += new EventHandler(this.H_RefriSystemFrm_Deactivate);
            this.FormClosed += new FormClosedEventHandler(this.H_RefriSystemFrm_FormClosed);
            this.ResumeLayout(false);
        }

        private void H_RefriSystemFrm_Load(object sender, EventArgs e)
        {
            // 置位后MainFrmHis在每次换帧时调用RefreshData
            PubParameterUnit.H_isRefSysChartPlay = true;
            // 先显示一帧：室外机控件存在时LanguageUnit才设置室外机标题，语言读完后再显示一次标题
            RefreshData();
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                // Because this catch only logs, Load still reaches the second RefreshData even
                // when language setup fails.
                Logs.LogInfo("历史冷媒系统视图语言初始化异常", ex);
            }
            RefreshData();
        }

        /// <summary>
        /// 显示UI队列中的当前帧(经MonitorBusiness按单位转换)
        /// </summary>
        public void RefreshData()
        {
            Dictionary<string, object> dicData = MonitorBusiness.RefriCycleBusiness();
            // Null means there is no frame to show, and the control keeps whatever it last
            // displayed.
            if (dicData != null)
            {
                refriSystemW.RefreshData(dicData);
            }
        }

        private void H_RefriSystemFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
            RefriSysBtn.BackgroundImage = RefriSysBtn.Btnfrontimage;
        }

        private void H_RefriSystemFrm_Deactivate(object sender, EventArgs e)
        {
            RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
        }

        private void H_RefriSystemFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            PubParameterUnit.H_isRefSysChartPlay = false;
            RefriSysBtn.BackgroundImage = RefriSysBtn.Btnleaveimage;
        }

        /// <summary>
        /// Created by the property initialiser before InitializeComponent runs. Being get-only, the
        /// panel and the Tag-based language lookup always see this one control.
        /// </summary>
        public RefriSystemW refriSystemW { get; } = new RefriSystemW();
    }
}
