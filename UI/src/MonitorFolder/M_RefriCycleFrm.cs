/*
 * Shows the refrigerant cycle view in a single, borderless form that GetWindow reuses until it is
 * disposed. On Load it sets the shared play flag, draws one frame, applies language text and
 * starts a one-second timer whose ticks redraw the newest frame. Activated and Deactivate only
 * swap the RefriCycleBtn image, so that button must be assigned before the form is shown.
 * FormClosed disposes the timer, clears the flag and shows the button's leave image.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using RefriCycleUnit.Common;
using UI.Business;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 冷媒循环视图：每秒把MonitorBusiness.RefriCycleBusiness的最新一帧交给refriCycleW1显示
    /// </summary>
    public partial class M_RefriCycleFrm : Form
    {
        /// <summary>
        /// GetWindow hands out this shared instance and builds a new one only after the old one has
        /// been disposed.
        /// </summary>
        private static M_RefriCycleFrm instance;

        private Panel refriCyclePanel;
        private System.Windows.Forms.Timer refreshTimer;

        public static M_RefriCycleFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_RefriCycleFrm();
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
        /// Built by the field initializer, so the control already exists when InitializeComponent
        /// sets its name, tag and docking.
        /// </summary>
        public RefriCycleW refriCycleW1 { get; } = new RefriCycleW();

        public M_RefriCycleFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.refriCyclePanel = new Panel();
            this.refreshTimer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // refriCycleW1放在Panel中：LanguageUnit只在子层处理RefriCycleW(按Tag取文字)
            this.refriCycleW1.Name = "refriCycleW1";
            this.refriCycleW1.Tag = "refriCycleW1";
            this.refriCycleW1.Dock = DockStyle.Fill;
            this.refriCyclePanel.Name = "refriCyclePanel";
            this.refriCyclePanel.Dock = DockStyle.Fill;
            this.refriCyclePanel.Controls.Add(this.refriCycleW1);
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            this.Controls.Add(this.refriCyclePanel);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1310, 647);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "M_RefriCycleFrm";
            this.Text = "M_RefriCycleFrm";
            this.Dock = DockStyle.Fill;
            this.Load += new EventHandler(this.M_RefriCycleFrm_Load);
            this.Activated += new EventHandler(this.M_RefriCycleFrm_Activated);
            this.Deactivate += new EventHandler(this.M_RefriCycleFrm_Deactivate);
            this.FormClosed += new FormClosedEventHandler(this.M_RefriCycleFrm_FormClosed);
            this.ResumeLayout(false);
        }

        private void M_RefriCycleFrm_Load(object sender, EventArgs e)
        {
            // Set before the first draw so other views can tell this one is open; FormClosed
            // clears it again.
            PubParameterUnit.H_isRefCycChartPlay = true;
            RefreshData();
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("冷媒循环视图语言初始化异常", ex);
            }
            refreshTimer.Start();
        }

        /// <summary>
        /// 取UI队列最新一帧(经MonitorBusiness按单位转换)显示
        /// </summary>
        private void RefreshData()
        {
            Dictionary<string, object> dicData = MonitorBusiness.RefriCycleBusiness();
            // A null result leaves the values drawn last on screen.
            if (dicData != null)
            {
                // The frame must hold both an "ODU" and an "IDU" entry, each castable to IList; a
                // missing key throws KeyNotFoundException.
                refriCycleW1.SetValues((IList)dicData["ODU"], (IList)dicData["IDU"]);
            }
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void M_RefriCycleFrm_Activated(object sender, EventArgs e)
        {
            // Records this view as the current child by its Name, which InitializeComponent sets
            // to "M_RefriCycleFrm".
            PubParameterUnit.G_CurMdiChildName = this.Name;
            RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnfrontimage;
        }

        private void M_RefriCycleFrm_Deactivate(object sender, EventArgs e)
        {
            RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
        }

        private void M_RefriCycleFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing the timer stops any further ticks from drawing into a closed form.
            refreshTimer.Dispose();
            PubParameterUnit.H_isRefCycChartPlay = false;
            RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnleaveimage;
        }
    }
}
