/*
 * Entry form offering monitor, history and MS entry points, each of which hides this form and
 * opens a LoadFrm configured by two flags. The window handle is published in
 * PublicAPI.InletFrmHandle at construction, and DefWndProc shows the form again when a WM_COPYDATA
 * message arrives with WParam 10 or -1. The history path first needs MainFrmHis.filePath to
 * succeed and then runs clsHistory.ImDBmain. The MS path resets shared search state and opens the
 * port before anything is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;

namespace UI
{
    /// <summary>
    /// 登录(入口)窗体：监控、历史、MS检测三个入口
    /// </summary>
    public class InletMFrm : Form
    {
        /// <summary>
        /// The Win32 WM_COPYDATA message number. Only its WParam is inspected here; the copied data
        /// itself is not read.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        private TextButtonW MonitorTBW;
        private TextButtonW HistoryTBW;
        private TextButtonW textButtonW2;
        private Panel panel1;

        public InletMFrm()
        {
            InitializeComponent();
            // Reading Handle creates the window handle at once, so it can be published before the
            // form is ever shown.
            PublicAPI.InletFrmHandle = (int)this.Handle;
        }

        private void InitializeComponent()
        {
            this.MonitorTBW = new TextButtonW();
            this.HistoryTBW = new TextButtonW();
            this.textButtonW2 = new TextButtonW();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.MonitorTBW.Name = "MonitorTBW";
            this.MonitorTBW.mText = "Monitor";
            this.MonitorTBW.SetBounds(40, 40, 160, 120);
            this.MonitorTBW.Click += new EventHandler(this.MonitorTBW_Click);
            this.HistoryTBW.Name = "HistoryTBW";
            this.HistoryTBW.mText = "History";
            this.HistoryTBW.SetBounds(220, 40, 160, 120);
            this.HistoryTBW.Click += new EventHandler(this.HistoryTBW_Click);
            this.textButtonW2.Name = "textButtonW2";
            this.textButtonW2.mText = "MS";
            this.textButtonW2.SetBounds(400, 40, 160, 120);
            this.textButtonW2.Click += new EventHandler(this.textButtonW2_Click);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.MonitorTBW);
            this.panel1.Controls.Add(this.HistoryTBW);
            this.panel1.Controls.Add(this.textButtonW2);
            this.Controls.Add(this.panel1);
            this.ClientSize = new Size(600, 200);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "InletMFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VRF Service Tool";
            this.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.Load += new EventHandler(this.InletMFrm_Load);
            this.ResumeLayout(false);
        }

        private void InletMFrm_Load(object sender, EventArgs e)
        {
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("登录窗体语言初始化异常", ex);
            }
        }

        /// <summary>
        /// 打开搜索窗体，本窗体隐藏，等待返回(代码10或-1)
        /// </summary>
        private LoadFrm OpenLoadFrm(bool monitor, bool msMonitor)
        {
            LoadFrm loadFrm = new LoadFrm();
            loadFrm.is_Monitor = monitor;
            loadFrm.is_MSMonitor = msMonitor;
            loadFrm.inletMFrm = this;
            this.Hide();
            loadFrm.Show();
            return loadFrm;
        }

        private void MonitorTBW_Click(object sender, EventArgs e)
        {
            OpenLoadFrm(true, false);
        }

        private void HistoryTBW_Click(object sender, EventArgs e)
        {
            // A false result leaves this form visible and opens nothing.
            if (!MainFrmHis.filePath()) return;
            OpenLoadFrm(false, false);
            // Runs only after the load form is shown and this form is hidden.
            new clsHistory().ImDBmain();
        }

        private void textButtonW2_Click(object sender, EventArgs e)
        {
            // MS检测只监听总线：先清上次搜索的计数、结果与未解析的接收数据，置标志后按配置设置并打开端口，
            // funSetPort在标志置位时挂上接收解析(PROTOCOL.md 2.4)
            clsMsMonitor.searchCount = 0;
            clsMsMonitor.ThreadMSCheckFlag = false;
            clsMsMonitor.lstAllInfo.Clear();
            clsPort.firstFlag = 0;
            clsPort.buffertemp.Clear();
            PubParameterUnit.G_MSDiagnosis_Flag = true;
            if (!clsMonitor.funTestPort())
            {
                // The flag is cleared again on port failure, and this form stays visible.
                PubParameterUnit.G_MSDiagnosis_Flag = false;
                return;
            }
            OpenLoadFrm(false, true);
        }

        protected override void DefWndProc(ref Message m)
        {
            // 10：配置关闭后返回登录窗体；-1：异常或取消后返回
            if (m.Msg == WM_COPYDATA && ((int)m.WParam == 10 || (int)m.WParam == -1))
            {
                this.Show();
                this.Activate();
                return;
            }
            // Any other message, or WM_COPYDATA with another WParam, gets default handling.
            base.DefWndProc(ref m);
        }
    }
}
