/*
 * Shows one history frame as a refrigerant-cycle diagram inside a single reusable form obtained
 * through GetWindow. Load raises H_isRefCycChartPlay, draws the current frame and then applies
 * language text. While that flag is set, the history main form calls RefreshData after each frame
 * change, and FormClosed clears it. RefreshData reads the converted frame from
 * MonitorBusiness.RefriCycleBusiness and passes its outdoor and indoor lists to the hosted
 * RefriCycleW. Activated, Deactivate and FormClosed switch RefriCycleBtn between its selected,
 * background and idle images, so the owner must assign that button before the form is activated.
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

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史冷媒循环视图：MainFrmHis换帧后调用RefreshData，显示UI队列中的当前帧
    /// </summary>
    public partial class H_RefriCycleFrm : Form
    {
        private static H_RefriCycleFrm instance;

        private Panel refriCyclePanel;

        public static H_RefriCycleFrm GetWindow()
        {
            // A disposed instance is replaced, so opening the view again after it has been
            // disposed gives a fresh form with its event handlers attached again.
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_RefriCycleFrm();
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

        public H_RefriCycleFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.refriCyclePanel = new Panel();
            this.SuspendLayout();
            // refriCycleW1放在Panel中：LanguageUnit只在子层处理RefriCycleW(按Tag取文字)
            this.refriCycleW1.Name = "refriCycleW1";
            this.refriCycleW1.Tag = "refriCycleW1";
            this.refriCycleW1.Dock = DockStyle.Fill;
            this.refriCyclePanel.Name = "refriCyclePanel";
            this.refriCyclePanel.Dock = DockStyle.Fill;
            this.refriCyclePanel.Controls.Add(this.refriCycleW1);
            this.Controls.Add(this.refriCyclePanel);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1310, 647);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "H_RefriCycleFrm";
            this.Text = "H_RefriCycleFrm";
            this.Dock = DockStyle.Fill;
            this.Load += new EventHandler(this.H_RefriCycleFrm_Load);
            this.Activated += new EventHandler(this.H_RefriCycleFrm_Activated);
            this.Deactivate += new EventHandler(this.H_RefriCycleFrm_Deactivate);
            this.FormClosed += new FormClosedEventHandler(this.H_RefriCycleFrm_FormClosed);
            this.ResumeLayout(false);
        }

        private void H_RefriCycleFrm_Load(object sender, EventArgs e)
        {
            // 置位后MainFrmHis在每次换帧时调用RefreshData
            PubParameterUnit.H_isRefCycChartPlay = true;
            RefreshData();
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                // Language failures are only logged, so the view still opens with the frame
                // already drawn.
                Logs.LogInfo("历史冷媒循环视图语言初始化异常", ex);
            }
        }

        /// <summary>
        /// 显示UI队列中的当前帧(经MonitorBusiness按单位转换)
        /// </summary>
        public void RefreshData()
        {
            Dictionary<string, object> dicData = MonitorBusiness.RefriCycleBusiness();
            if (dicData != null)
            {
                // Both keys must be present, or the lookup throws KeyNotFoundException. A null
                // result from the business call skips this line and leaves the previous frame on
                // screen.
                refriCycleW1.SetValues((IList)dicData["ODU"], (IList)dicData["IDU"]);
            }
        }

        private void H_RefriCycleFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
            RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnfrontimage;
        }

        private void H_RefriCycleFrm_Deactivate(object sender, EventArgs e)
        {
            RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
        }

        private void H_RefriCycleFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            PubParameterUnit.H_isRefCycChartPlay = false;
            RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnleaveimage;
        }

        /// <summary>
        /// The property initialiser runs before the constructor body, so the control already exists
        /// when InitializeComponent configures it. Being get-only, it stays the same instance for
        /// the form's lifetime.
        /// </summary>
        public RefriCycleW refriCycleW1 { get; } = new RefriCycleW();
    }
}
