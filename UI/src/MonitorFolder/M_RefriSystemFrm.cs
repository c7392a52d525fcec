/*
 * Shows the refrigerant system view in a single, borderless form that GetWindow reuses until it is
 * disposed. Load sets the shared play flag, draws a frame, applies language text, draws again and
 * then starts a one-second timer. Each tick passes the whole newest frame dictionary to
 * refriSystemW, which picks out what it needs. Activated and Deactivate switch the RefriSysBtn
 * image. FormClosed disposes the timer, clears the flag and shows the button's leave image.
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

namespace UI.MonitorFolder
{
    /// <summary>
    /// 冷媒系统视图：每秒取UI队列最新一帧显示在refriSystemW中
    /// </summary>
    public partial class M_RefriSystemFrm : Form
    {
        /// <summary>
        /// GetWindow builds a new form only when this one is null or already disposed.
        /// </summary>
        private static M_RefriSystemFrm instance;

        private Panel refriSystemPanel;
        private System.Windows.Forms.Timer refreshTimer;

        public static M_RefriSystemFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_RefriSystemFrm();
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

        /// <summary>
        /// Built by the field initializer, so it exists before InitializeComponent places it in the
        /// panel.
        /// </summary>
        public RefriSystemW refriSystemW { get; } = new RefriSystemW();

        public M_RefriSystemFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.refriSystemPanel = new Panel();
            this.refreshTimer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // refriSystemW放在Panel中：LanguageUnit只在子层处理RefriSystemW(按Tag取文字)
            this.refriSystemW.Name = "refriSystemW";
            this.refriSystemW.Tag = "refriSystemW";
            this.refriSystemW.Dock = DockStyle.Fill;
            this.refriSystemPanel.Name = "refriSystemPanel";
            this.refriSystemPanel.Dock = DockStyle.Fill;
            this.refriSystemPanel.Controls.Add(this.refriSystemW);
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            this.Controls.Add(this.refriSystemPanel);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1310, 647);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "M_RefriSystemFrm";
            this.Text = "M_RefriSystemFrm";
            this.Dock = DockStyle.Fill;
            this.Load += new EventHandler(this.M_RefriSystemFrm_Load);
            this.Activated += new EventHandler(this.M_RefriSystemFrm_Activated);
            this.Deactivate += new EventHandler(this.M_RefriSystemFrm_Deactivate);
            this.FormClosed += new FormClosedEventHandler(this.M_RefriSystemFrm_FormClosed);
            this.ResumeLayout(false);
        }

        private void M_RefriSystemFrm_Load(object sender, EventArgs e)
        {
            // Set before anything is drawn; FormClosed sets it back to false.
            PubParameterUnit.H_isRefSysChartPlay = true;
            // 先显示一帧：室外机控件存在时LanguageUnit才设置室外机标题，语言读完后再显示一次标题
            RefreshData();
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("冷媒系统视图语言初始化异常", ex);
            }
            // The second draw shows the titles that language loading just set, without waiting a
            // second for the first timer tick.
            RefreshData();
            refreshTimer.Start();
        }

        /// <summary>
        /// 取UI队列最新一帧(经MonitorBusiness按单位转换)显示
        /// </summary>
        private void RefreshData()
        {
            Dictionary<string, object> dicData = MonitorBusiness.RefriCycleBusiness();
            // On a null frame the control keeps its previous values.
            if (dicData != null)
            {
                refriSystemW.RefreshData(dicData);
            }
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void M_RefriSystemFrm_Activated(object sender, EventArgs e)
        {
            // Stores this view's Name, "M_RefriSystemFrm", as the current child.
            PubParameterUnit.G_CurMdiChildName = this.Name;
            RefriSysBtn.BackgroundImage = RefriSysBtn.Btnfrontimage;
        }

        private void M_RefriSystemFrm_Deactivate(object sender, EventArgs e)
        {
            RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
        }

        private void M_RefriSystemFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After Dispose the timer raises no more Tick events.
            refreshTimer.Dispose();
            PubParameterUnit.H_isRefSysChartPlay = false;
            RefriSysBtn.BackgroundImage = RefriSysBtn.Btnleaveimage;
        }
    }
}
