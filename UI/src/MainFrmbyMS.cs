/*
 * Shows an MS check as a results grid and updates it from WM_COPYDATA messages whose WParam
 * carries a step flag. Flag 22 binds the grid to the shared clsMsMonitorData.tableMSMonitorData
 * table and enables Check. Check then starts clsMsMonitor.subThreadCheckMSSystem. Flags 23 and 25
 * copy results from clsMsMonitor.lstAllInfo into that table, and 25 also enables Export. Closing
 * the form runs the monitor cleanup and resets the shared flags in PubParameterUnit and PublicAPI.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Model;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using UI.MonitorFolder;

namespace UI
{
    /// <summary>
    /// MS检测主窗体
    /// </summary>
    public partial class MainFrmbyMS : Form
    {
        /// <summary>
        /// Only messages with this id are read as step notifications, and only their WParam is
        /// used.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        public InletMFrm inletMFrm { get; set; }

        private Panel panel1;
        private DataGridView msMonitor_dgv;
        private Label msStateLbl;
        private Label msHeaderLbl;
        private Label msStateTextLbl;
        private Button checkBtn;
        private Button exportBtn;
        private Button returnBtn;

        public MainFrmbyMS()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.msMonitor_dgv = new DataGridView();
            this.msStateLbl = new Label();
            this.msHeaderLbl = new Label();
            this.msStateTextLbl = new Label();
            this.checkBtn = new Button();
            this.exportBtn = new Button();
            this.returnBtn = new Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.msMonitor_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // msMonitor_dgv
            // 
            this.msMonitor_dgv.AllowUserToAddRows = false;
            this.msMonitor_dgv.AllowUserToDeleteRows = false;
            this.msMonitor_dgv.ReadOnly = true;
            this.msMonitor_dgv.RowHeadersVisible = false;
            this.msMonitor_dgv.BackgroundColor = Color.White;
            this.msMonitor_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.msMonitor_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.msMonitor_dgv.Location = new Point(20, 20);
            this.msMonitor_dgv.Name = "msMonitor_dgv";
            this.msMonitor_dgv.Size = new Size(860, 300);
            // 
            // msStateLbl
            // 
            this.msStateLbl.Location = new Point(20, 335);
            this.msStateLbl.Name = "msStateLbl";
            this.msStateLbl.Size = new Size(380, 28);
            // 
            // msHeaderLbl：表头文字(逗号分隔)，不显示
            // 
            this.msHeaderLbl.Name = "msHeaderLbl";
            this.msHeaderLbl.Text = "MS box,Over,IDU address,T2B 1,T2B 2,IDU found,T2B 1 found,T2B 2 found,Result";
            this.msHeaderLbl.Visible = false;
            // 
            // msStateTextLbl：状态文字(逗号分隔)，不显示
            // 
            this.msStateTextLbl.Name = "msStateTextLbl";
            this.msStateTextLbl.Text = "Press Check to start,Waiting for the MS check signal...,Checking...,Check finished";
            this.msStateTextLbl.Visible = false;
            // 
            // checkBtn
            // 
            this.checkBtn.Enabled = false;
            this.checkBtn.Location = new Point(420, 330);
            this.checkBtn.Name = "checkBtn";
            this.checkBtn.Size = new Size(140, 36);
            this.checkBtn.Text = "Check";
            this.checkBtn.Click += new EventHandler(this.checkBtn_Click);
            // 
            // exportBtn
            // 
            this.exportBtn.Enabled = false;
            this.exportBtn.Location = new Point(580, 330);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Size = new Size(140, 36);
            this.exportBtn.Text = "Export";
            this.exportBtn.Click += new EventHandler(this.exportBtn_Click);
            // 
            // returnBtn
            // 
            this.returnBtn.Location = new Point(740, 330);
            this.returnBtn.Name = "returnBtn";
            this.returnBtn.Size = new Size(140, 36);
            this.returnBtn.Text = "Back";
            this.returnBtn.Click += new EventHandler(this.returnBtn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.msMonitor_dgv);
            this.panel1.Controls.Add(this.msStateLbl);
            this.panel1.Controls.Add(this.msHeaderLbl);
            this.panel1.Controls.Add(this.msStateTextLbl);
            this.panel1.Controls.Add(this.checkBtn);
            this.panel1.Controls.Add(this.exportBtn);
            this.panel1.Controls.Add(this.returnBtn);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // MainFrmbyMS
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 380);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Segoe UI", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainFrmbyMS";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MS check";
            this.Load += new EventHandler(this.MainFrmbyMS_Load);
            this.FormClosed += new FormClosedEventHandler(this.MainFrmbyMS_FormClosed);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.msMonitor_dgv)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// If the language setup fails, the error is logged and the form still opens with its
        /// built-in texts.
        /// </summary>
        private void MainFrmbyMS_Load(object sender, EventArgs e)
        {
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("MS检测窗体语言初始化异常", ex);
            }
        }

        /// <summary>
        /// 22：搜索结果表已就绪；24：收到检测信号，开始检测；23：当前检测的MS行(G_MSCheckSelectNumber，-1为本行检测完)；
        /// 25：检测完成；-1：关闭并返回登录窗体
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg != WM_COPYDATA)
            {
                base.DefWndProc(ref m);
                return;
            }

            // Flags other than the five handled ones fall through and do nothing.
            int flag = (int)m.WParam;
            // Code elsewhere picks entries by index 0 to 3, so the order of the state texts in
            // msStateTextLbl must stay fixed.
            string[] arrState = msStateTextLbl.Text.Split(',');
            if (flag == 22)
            {
                msMonitor_dgv.DataSource = clsMsMonitorData.tableMSMonitorData;
                string[] arrHeader = msHeaderLbl.Text.Split(',');
                // The loop stops at the smaller of the column count and the nine header names, so
                // any extra columns keep their bound names.
                for (int i = 0; i < msMonitor_dgv.Columns.Count && i < arrHeader.Length; i++)
                {
                    msMonitor_dgv.Columns[i].HeaderText = arrHeader[i];
                }
                msMonitor_dgv.ClearSelection();
                msStateLbl.Text = arrState[0];
                checkBtn.Enabled = true;
            }
            else if (flag == 24)
            {
                msStateLbl.Text = arrState[2];
            }
            else if (flag == 23)
            {
                subFillResult();
                foreach (DataGridViewRow row in msMonitor_dgv.Rows)
                {
                    // Paints the row whose MSNumber text equals the current number red and resets
                    // every other row. For example, number 3 turns the row with MSNumber "3" red
                    // with white text.
                    bool boolChecking = row.Cells["MSNumber"].Value.ToString() == PubParameterUnit.G_MSCheckSelectNumber.ToString();
                    row.DefaultCellStyle.BackColor = boolChecking ? Color.Red : Color.White;
                    row.DefaultCellStyle.ForeColor = boolChecking ? Color.White : Color.Black;
                }
            }
            else if (flag == 25)
            {
                subFillResult();
                msStateLbl.Text = arrState[3];
                exportBtn.Enabled = true;
            }
            else if (flag == -1)
            {
                Close();
            }
        }

        /// <summary>
        /// 检测结果写在clsMsMonitor.lstAllInfo中，按MS序号填回表格(导出也读此表)
        /// </summary>
        private void subFillResult()
        {
            foreach (DataRow dr in clsMsMonitorData.tableMSMonitorData.Rows)
            {
                // The match is by string and takes the first hit. Rows with no match keep their
                // earlier values.
                MSTubeInfo m = clsMsMonitor.lstAllInfo.Find(o => o.MSNumber == dr["MSNumber"].ToString());
                if (m == null)
                    continue;
                dr["IDUT2B1"] = m.IDUT2B1;
                dr["IDUT2B2"] = m.IDUT2B2;
                dr["ToMSIDUAddress"] = m.ToMSIDUAddress;
                dr["ToIDUT2B1"] = m.ToIDUT2B1;
                dr["ToIDUT2B2"] = m.ToIDUT2B2;
                dr["ToResult"] = m.ToResult;
            }
        }

        private void checkBtn_Click(object sender, EventArgs e)
        {
            // This disables Check so that a second check cannot start. Only flag 22 enables it
            // again.
            checkBtn.Enabled = false;
            msStateLbl.Text = msStateTextLbl.Text.Split(',')[1];
            clsMsMonitor.subThreadCheckMSSystem();
        }

        private void exportBtn_Click(object sender, EventArgs e)
        {
            new S_MSExportFileFrm().ShowDialog(this);
        }

        private void returnBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 关闭：结束搜索/检测线程并关闭端口，清MS标志，返回登录窗体
        /// </summary>
        private void MainFrmbyMS_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleanup runs first, then the MS flag is cleared, then the return call runs, and
            // finally the stored handle is reset to 0.
            clsMsMonitor.subMSLastClearRealize();
            PubParameterUnit.G_MSDiagnosis_Flag = false;
            PublicAPI.ReturnMSUIApp();
            PublicAPI.MainMSFrmHandle = 0;
        }
    }
}
