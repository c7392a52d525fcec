/*
 * Shows fault records in three tabbed grids (system, outdoor, MS) with an export button. On load
 * it reads the fault-table column names from its language resources, chosen by
 * clsMonitor.m_intSystemModel, into PubParameterUnit, and then starts clsFaultRecordRead's
 * reading. When subReFillData is called, it binds clsFaultRecordData's three tables and enables
 * export. Closing stops any read still running, and activation, deactivation and close each switch
 * the FaultBtn image.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 故障记录视图
    /// </summary>
    public partial class M_FaultRecordFrm : Form
    {
        public FrmLeftBtnW SysStaBtn { get; set; }
        public FrmLeftBtnW RefriSysBtn { get; set; }
        public FrmLeftBtnW RefriCycleBtn { get; set; }
        public FrmLeftBtnW GraphsChartBtn { get; set; }
        public FrmLeftBtnW CodeListBtn { get; set; }
        public FrmLeftBtnW ListDataBtn { get; set; }
        public FrmLeftBtnW FaultBtn { get; set; }

        private Panel topPanel;
        private Button exportBtn;
        private TabControl faultTC;
        private TabPage systemTP;
        private TabPage outdoorTP;
        private TabPage msTP;
        private DataGridView faultSystem_dgv;
        private DataGridView faultODU_dgv;
        private DataGridView faultMS_dgv;

        public M_FaultRecordFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.topPanel = new Panel();
            this.exportBtn = new Button();
            this.faultTC = new TabControl();
            this.systemTP = new TabPage();
            this.outdoorTP = new TabPage();
            this.msTP = new TabPage();
            this.faultSystem_dgv = new DataGridView();
            this.faultODU_dgv = new DataGridView();
            this.faultMS_dgv = new DataGridView();
            this.SuspendLayout();
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Text = "Export";
            this.exportBtn.Enabled = false;
            this.exportBtn.SetBounds(8, 6, 120, 30);
            this.exportBtn.Click += new EventHandler(this.exportBtn_Click);
            this.topPanel.Name = "topPanel";
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Height = 42;
            this.topPanel.Controls.Add(this.exportBtn);
            InitGrid(this.faultSystem_dgv, "faultSystem_dgv");
            InitGrid(this.faultODU_dgv, "faultODU_dgv");
            InitGrid(this.faultMS_dgv, "faultMS_dgv");
            this.systemTP.Name = "systemTP";
            this.systemTP.Text = "System";
            this.systemTP.Controls.Add(this.faultSystem_dgv);
            this.outdoorTP.Name = "outdoorTP";
            this.outdoorTP.Text = "ODU";
            this.outdoorTP.Controls.Add(this.faultODU_dgv);
            this.msTP.Name = "msTP";
            this.msTP.Text = "MS";
            this.msTP.Controls.Add(this.faultMS_dgv);
            this.faultTC.Name = "faultTC";
            this.faultTC.Dock = DockStyle.Fill;
            this.faultTC.TabPages.Add(this.systemTP);
            this.faultTC.TabPages.Add(this.outdoorTP);
            this.faultTC.TabPages.Add(this.msTP);
            this.Controls.Add(this.faultTC);
            this.Controls.Add(this.topPanel);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 600);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "M_FaultRecordFrm";
            this.Text = "M_FaultRecordFrm";
            this.Dock = DockStyle.Fill;
            this.Load += new EventHandler(this.M_FaultRecordFrm_Load);
            this.Activated += new EventHandler(this.M_FaultRecordFrm_Activated);
            this.Deactivate += new EventHandler(this.M_FaultRecordFrm_Deactivate);
            this.FormClosed += new FormClosedEventHandler(this.M_FaultRecordFrm_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shared setup for the three grids: each is read-only and fills its tab page.
        /// </summary>
        private void InitGrid(DataGridView dgv, string name)
        {
            dgv.Name = name;
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.BackgroundColor = Color.White;
        }

        private void M_FaultRecordFrm_Load(object sender, EventArgs e)
        {
            PubParameterUnit.H_isFaultChartPlay = true;
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
                // 故障表的列名取自本窗体的语言资源，按机型与Fault*Entity的属性一一对应
                Hashtable table = LanguageUnit.G_XML_HH;
                // Model 2 selects "rb" keys, 3 selects "xdl", and any other value "rhs"; for
                // example, model 2 reads "faultsystem_rb" and "faultodu_rb", while MS uses one key
                // for every model.
                string strModel = clsMonitor.m_intSystemModel == 2 ? "rb" : (clsMonitor.m_intSystemModel == 3 ? "xdl" : "rhs");
                // A missing key yields null, and Split then throws; the catch below logs it, and
                // the remaining assignments in the block are skipped.
                PubParameterUnit.faultSystem = ((string)table["faultsystem_" + strModel]).Split(',');
                PubParameterUnit.faultODU = ((string)table["faultodu_" + strModel]).Split(',');
                PubParameterUnit.faultMS = ((string)table["faultms"]).Split(',');
            }
            catch (Exception ex)
            {
                Logs.LogInfo("故障记录窗体语言初始化异常", ex);
            }
            //读取故障记录，完成后主窗体收到代码12或13
            clsFaultRecordRead.subThreadFaultRecordRead();
        }

        /// <summary>
        /// 代码12(读取完成)或13(没有数据)时刷新三张故障表
        /// </summary>
        public void subReFillData(bool flag)
        {
            // Rebinding replaces whatever the grids showed, so a second read shows only the newest
            // tables.
            faultSystem_dgv.DataSource = clsFaultRecordData.tableFaultSystemData;
            faultODU_dgv.DataSource = clsFaultRecordData.tableFaultODUData;
            faultMS_dgv.DataSource = clsFaultRecordData.tableFaultMSData;
            exportBtn.Enabled = true;
        }

        private void exportBtn_Click(object sender, EventArgs e)
        {
            // A new dialog is built for each click; ShowDialog blocks until it closes.
            S_FaultExportFileFrm exportFrm = new S_FaultExportFileFrm();
            exportFrm.dtExport.Add("outdoor", clsFaultRecordData.tableFaultODUData);
            exportFrm.dtExport.Add("system", clsFaultRecordData.tableFaultSystemData);
            exportFrm.dtExport.Add("ms", clsFaultRecordData.tableFaultMSData);
            exportFrm.ShowDialog();
        }

        private void M_FaultRecordFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
            // FaultBtn must be assigned by the host before the form is activated, or this line
            // throws.
            FaultBtn.BackgroundImage = FaultBtn.Btnfrontimage;
        }

        private void M_FaultRecordFrm_Deactivate(object sender, EventArgs e)
        {
            FaultBtn.BackgroundImage = FaultBtn.Btnbackimage;
        }

        private void M_FaultRecordFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭时停止仍在进行的读取
            clsFaultRecordRead.subFaultRecordReadStop();
            PubParameterUnit.H_isFaultChartPlay = false;
            FaultBtn.BackgroundImage = FaultBtn.Btnleaveimage;
        }
    }
}
