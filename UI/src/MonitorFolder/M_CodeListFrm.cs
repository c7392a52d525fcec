/*
 * Shows the fault-code table in a grid, with a help area below it holding text and a picture for
 * the selected row. GetWindow hands out a single live instance. On load, the shared table in
 * clsCodeListData is built if it is not built yet, then bound, given header texts and trimmed to
 * three visible columns. Any selection change, including those made by subDisplayHelp from
 * outside, refreshes the help area through subShowHelp. While the form is open it keeps
 * PubParameterUnit.H_isCodeChartPlay true, and it clears the flag on close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 故障代码列表视图
    /// </summary>
    public partial class M_CodeListFrm : Form
    {
        private static M_CodeListFrm instance;

        /// <summary>
        /// A new form is made only when none exists or the last one was disposed, so repeated calls
        /// share one form and reopening after close gives a fresh one.
        /// </summary>
        public static M_CodeListFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_CodeListFrm();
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
        /// 帮助图片所在文件夹
        /// </summary>
        private const string HELP_FOLDER = "Language/Help/";

        private Panel panel1;
        private Panel panel2;
        private DataGridView codeList_dgv;
        private Label helpLbl;
        private PictureBox helpPic;

        public M_CodeListFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.codeList_dgv = new DataGridView();
            this.helpLbl = new Label();
            this.helpPic = new PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeList_dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPic)).BeginInit();
            this.SuspendLayout();
            // 
            // codeList_dgv
            // 
            this.codeList_dgv.Name = "codeList_dgv";
            this.codeList_dgv.Dock = DockStyle.Fill;
            this.codeList_dgv.ReadOnly = true;
            this.codeList_dgv.AllowUserToAddRows = false;
            this.codeList_dgv.AllowUserToDeleteRows = false;
            this.codeList_dgv.AllowUserToResizeRows = false;
            this.codeList_dgv.MultiSelect = false;
            this.codeList_dgv.RowHeadersVisible = false;
            this.codeList_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.codeList_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.codeList_dgv.BackgroundColor = Color.White;
            this.codeList_dgv.Font = new Font("Segoe UI", 11F);
            this.codeList_dgv.SelectionChanged += new EventHandler(this.codeList_dgv_SelectionChanged);
            // 
            // helpPic
            // 
            this.helpPic.Name = "helpPic";
            this.helpPic.Dock = DockStyle.Fill;
            this.helpPic.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // helpLbl
            // 
            this.helpLbl.Name = "helpLbl";
            this.helpLbl.Dock = DockStyle.Top;
            this.helpLbl.Height = 60;
            this.helpLbl.Font = new Font("Segoe UI", 12F);
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Height = 260;
            this.panel2.Controls.Add(this.helpPic);
            this.panel2.Controls.Add(this.helpLbl);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.codeList_dgv);
            this.panel1.Controls.Add(this.panel2);
            // 
            // M_CodeListFrm
            // 
            this.Name = "M_CodeListFrm";
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            this.ShowInTaskbar = false;
            this.Controls.Add(this.panel1);
            this.Load += new EventHandler(this.M_CodeListFrm_Load);
            this.Activated += new EventHandler(this.M_CodeListFrm_Activated);
            this.FormClosed += new FormClosedEventHandler(this.M_CodeListFrm_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.codeList_dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPic)).EndInit();
            this.ResumeLayout(false);
        }

        private void M_CodeListFrm_Load(object sender, EventArgs e)
        {
            PubParameterUnit.H_isCodeChartPlay = true;
            LanguageUnit.SetInitLanguage(this, this.Name, false);
            // 代码表只读一次(再读会重复添加表头)
            if (!clsCodeListData.p_boolCodeListInited)
                clsCodeListData.p_subInitCodeListDataTable();
            codeList_dgv.DataSource = clsCodeListData.tableCodeListData;
            // 前三列显示检查代码、检测部位、动作部件，表头取自代码表；帮助文件与帮助代码不显示
            for (int i = 0; i < codeList_dgv.Columns.Count; i++)
            {
                // Guards against tables with more columns than header names; any extra columns
                // keep their bound column names.
                if (i < clsCodeListData.listCodeListHeader.Count)
                    codeList_dgv.Columns[i].HeaderText = clsCodeListData.listCodeListHeader[i];
                // Columns from index 3 on are hidden whatever their header, which leaves the help
                // columns in the data but out of view.
                codeList_dgv.Columns[i].Visible = i < 3;
            }
            // Starts with no row selected and an empty help area.
            subResetForm();
        }

        private void M_CodeListFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
        }

        private void M_CodeListFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            PubParameterUnit.H_isCodeChartPlay = false;
        }

        /// <summary>
        /// 清除选中的代码及其帮助
        /// </summary>
        public void subResetForm()
        {
            codeList_dgv.ClearSelection();
            subShowHelp();
        }

        /// <summary>
        /// 选中帮助代码为code的一行，并显示其帮助；没有该代码时不选中任何一行
        /// </summary>
        /// <param name="code">故障代码，如E1</param>
        public void subDisplayHelp(string code)
        {
            codeList_dgv.ClearSelection();
            // Scans rows in order; the first match is selected and scrolled to the top of the
            // view.
            foreach (DataGridViewRow row in codeList_dgv.Rows)
            {
                // The comparison is exact and case-sensitive, so "e1" does not match "E1".
                if (row.Cells["help_code"].Value.ToString() == code)
                {
                    row.Selected = true;
                    codeList_dgv.FirstDisplayedScrollingRowIndex = row.Index;
                    break;
                }
            }
            subShowHelp();
        }

        private void codeList_dgv_SelectionChanged(object sender, EventArgs e)
        {
            subShowHelp();
        }

        /// <summary>
        /// 显示选中行的帮助文字与帮助图片
        /// </summary>
        private void subShowHelp()
        {
            // Cleared first so that a row without a readable help file never shows a stale
            // picture.
            helpLbl.Text = "";
            helpPic.Image = null;
            if (codeList_dgv.SelectedRows.Count == 0)
                return;
            DataGridViewRow row = codeList_dgv.SelectedRows[0];
            // For example, this gives the check code, two spaces and the detecting part on one
            // line, with the operating element on the next.
            helpLbl.Text = row.Cells["check_code"].Value + "  " + row.Cells["detecting"].Value + "\r\n" + row.Cells["operating_element"].Value;
            string strHelpFile = HELP_FOLDER + row.Cells["help_file_name"].Value;
            // A missing file only leaves the picture empty; the text still shows.
            if (File.Exists(strHelpFile))
                helpPic.Image = Image.FromFile(strHelpFile);
        }
    }
}
