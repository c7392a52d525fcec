/*
 * Shows a diagnosis text in a bold label above a read-only grid bound to
 * BLL.clsDiagnosisData.tableDiagnosisResult, with an OK button that closes the form. The
 * constructor binds the grid first. The Load handler then applies the language texts, logging any
 * failure instead of throwing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;

namespace UI
{
    /// <summary>
    /// 诊断结果窗体
    /// </summary>
    public partial class DiagnosisResult : Form
    {
        private Panel panel1;
        private Label resultLbl;
        private DataGridView diagnosisResult_dgv;
        private Button closeBtn;

        public DiagnosisResult(string result)
        {
            InitializeComponent();
            resultLbl.Text = result;
            //诊断结果表(10行)
            diagnosisResult_dgv.DataSource = BLL.clsDiagnosisData.tableDiagnosisResult;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.resultLbl = new Label();
            this.diagnosisResult_dgv = new DataGridView();
            this.closeBtn = new Button();
            this.SuspendLayout();
            this.resultLbl.Name = "resultLbl";
            this.resultLbl.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.resultLbl.SetBounds(12, 10, 776, 30);
            this.diagnosisResult_dgv.Name = "diagnosisResult_dgv";
            this.diagnosisResult_dgv.SetBounds(12, 46, 776, 300);
            this.diagnosisResult_dgv.ReadOnly = true;
            this.diagnosisResult_dgv.AllowUserToAddRows = false;
            this.diagnosisResult_dgv.AllowUserToDeleteRows = false;
            this.diagnosisResult_dgv.RowHeadersVisible = false;
            this.diagnosisResult_dgv.BackgroundColor = Color.White;
            this.diagnosisResult_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Text = "OK";
            this.closeBtn.SetBounds(334, 356, 132, 30);
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            //语言资源只对容器(Panel)内的表格设定表头
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.resultLbl);
            this.panel1.Controls.Add(this.diagnosisResult_dgv);
            this.panel1.Controls.Add(this.closeBtn);
            this.Controls.Add(this.panel1);
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 396);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnosisResult";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DiagnosisResult";
            this.Load += new EventHandler(this.DiagnosisResult_Load);
            this.ResumeLayout(false);
        }

        private void DiagnosisResult_Load(object sender, EventArgs e)
        {
            try
            {
                //表头与第1列的三个单元格(故障代码、JYXS、内机SH平均)由语言资源设定，需在绑定出行之后
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the form still opens with
                // untranslated text.
                Logs.LogInfo("诊断结果窗体语言初始化异常", ex);
            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
