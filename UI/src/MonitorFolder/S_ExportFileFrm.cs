/*
 * Lets the user choose which data groups (ODU, IDU, MS), a format (CSV or Excel), a time range and
 * a folder, then starts an export. GetWindow reuses one instance until it is disposed. Load
 * applies language text, registers the window handle with PublicAPI, picks the ODU export table
 * from clsMonitor.m_intSystemModel and fills the time pickers with the stored earliest and latest
 * times. Export writes the choices into shared PubParameterUnit fields, disables both buttons and
 * calls exportFileDele. The form closes when WM_COPYDATA arrives with WParam 43.
 */
using System;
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
    /// 导出数据窗体
    /// </summary>
    public partial class S_ExportFileFrm : Form
    {
        /// <summary>
        /// DefWndProc checks this message number together with the WParam value 43.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;

        private static S_ExportFileFrm instance;

        public static S_ExportFileFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new S_ExportFileFrm();
            }
            return instance;
        }

        private Panel panel1;
        private Label ExportFileFrmExportData;
        private CheckBox ODUchkBox;
        private CheckBox IDUchkBox;
        private CheckBox MSchkBox;
        private Label ExportFileFrmExportFormat;
        private ComboBoxW ExFormatComBoxW;
        private Label startTimeLbl;
        private DateTimePicker startTimeDTP;
        private Label endTimeLbl;
        private DateTimePicker endTimeDTP;
        private Label pathLbl;
        private TextBox pathTxt;
        private Button pathBtn;
        private Button Exportbtn;
        private Button Quitbtn;

        public S_ExportFileFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.ExportFileFrmExportData = new Label();
            this.ODUchkBox = new CheckBox();
            this.IDUchkBox = new CheckBox();
            this.MSchkBox = new CheckBox();
            this.ExportFileFrmExportFormat = new Label();
            this.ExFormatComBoxW = new ComboBoxW();
            this.startTimeLbl = new Label();
            this.startTimeDTP = new DateTimePicker();
            this.endTimeLbl = new Label();
            this.endTimeDTP = new DateTimePicker();
            this.pathLbl = new Label();
            this.pathTxt = new TextBox();
            this.pathBtn = new Button();
            this.Exportbtn = new Button();
            this.Quitbtn = new Button();
            this.SuspendLayout();
            this.ExportFileFrmExportData.Name = "ExportFileFrmExportData";
            this.ExportFileFrmExportData.Text = "Export Data";
            this.ExportFileFrmExportData.SetBounds(20, 16, 160, 24);
            this.ODUchkBox.Name = "ODUchkBox";
            this.ODUchkBox.Text = "ODU";
            this.ODUchkBox.Checked = true;
            this.ODUchkBox.SetBounds(24, 46, 120, 22);
            this.IDUchkBox.Name = "IDUchkBox";
            this.IDUchkBox.Text = "IDU";
            this.IDUchkBox.Checked = true;
            this.IDUchkBox.SetBounds(24, 72, 120, 22);
            this.MSchkBox.Name = "MSchkBox";
            this.MSchkBox.Text = "MS";
            this.MSchkBox.Checked = true;
            this.MSchkBox.SetBounds(24, 98, 120, 22);
            this.ExportFileFrmExportFormat.Name = "ExportFileFrmExportFormat";
            this.ExportFileFrmExportFormat.Text = "Export Format";
            this.ExportFileFrmExportFormat.SetBounds(220, 16, 160, 24);
            this.ExFormatComBoxW.Name = "ExFormatComBoxW";
            this.ExFormatComBoxW.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ExFormatComBoxW.Items.AddRange(new object[] { "CSV", "Excel" });
            this.ExFormatComBoxW.SelectedIndex = 0;
            this.ExFormatComBoxW.SetBounds(224, 46, 150, 24);
            this.startTimeLbl.Name = "startTimeLbl";
            this.startTimeLbl.Text = "Start time";
            this.startTimeLbl.SetBounds(20, 134, 110, 24);
            this.startTimeDTP.Name = "startTimeDTP";
            this.startTimeDTP.Format = DateTimePickerFormat.Custom;
            this.startTimeDTP.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.startTimeDTP.SetBounds(134, 132, 240, 24);
            this.endTimeLbl.Name = "endTimeLbl";
            this.endTimeLbl.Text = "End time";
            this.endTimeLbl.SetBounds(20, 166, 110, 24);
            this.endTimeDTP.Name = "endTimeDTP";
            this.endTimeDTP.Format = DateTimePickerFormat.Custom;
            this.endTimeDTP.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.endTimeDTP.SetBounds(134, 164, 240, 24);
            this.pathLbl.Name = "pathLbl";
            this.pathLbl.Text = "Folder";
            this.pathLbl.SetBounds(20, 198, 110, 24);
            this.pathTxt.Name = "pathTxt";
            this.pathTxt.Text = Application.StartupPath;
            this.pathTxt.SetBounds(134, 196, 200, 24);
            this.pathBtn.Name = "pathBtn";
            this.pathBtn.Text = "...";
            this.pathBtn.SetBounds(340, 195, 34, 26);
            this.pathBtn.Click += new EventHandler(this.pathBtn_Click);
            this.Exportbtn.Name = "Exportbtn";
            this.Exportbtn.Text = "Export";
            this.Exportbtn.SetBounds(40, 240, 140, 32);
            this.Exportbtn.Click += new EventHandler(this.Exportbtn_Click);
            this.Quitbtn.Name = "Quitbtn";
            this.Quitbtn.Text = "Quit";
            this.Quitbtn.SetBounds(214, 240, 140, 32);
            this.Quitbtn.Click += new EventHandler(this.Quitbtn_Click);
            this.panel1.Controls.Add(this.ExportFileFrmExportData);
            this.panel1.Controls.Add(this.ODUchkBox);
            this.panel1.Controls.Add(this.IDUchkBox);
            this.panel1.Controls.Add(this.MSchkBox);
            this.panel1.Controls.Add(this.ExportFileFrmExportFormat);
            this.panel1.Controls.Add(this.ExFormatComBoxW);
            this.panel1.Controls.Add(this.startTimeLbl);
            this.panel1.Controls.Add(this.startTimeDTP);
            this.panel1.Controls.Add(this.endTimeLbl);
            this.panel1.Controls.Add(this.endTimeDTP);
            this.panel1.Controls.Add(this.pathLbl);
            this.panel1.Controls.Add(this.pathTxt);
            this.panel1.Controls.Add(this.pathBtn);
            this.panel1.Controls.Add(this.Exportbtn);
            this.panel1.Controls.Add(this.Quitbtn);
            //语言资源只对容器(Panel)内的下拉框填入两项
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.Controls.Add(this.panel1);
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 290);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S_ExportFileFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "S_ExportFileFrm";
            this.Load += new EventHandler(this.S_ExportFileFrm_Load);
            this.ResumeLayout(false);
        }

        private void S_ExportFileFrm_Load(object sender, EventArgs e)
        {
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("导出窗体语言初始化异常", ex);
            }
            //导出结束时ExportFiles向本窗体发送代码43；每次打开(ShowDialog)句柄都重新创建
            PublicAPI.ExportFrmHandle = (int)this.Handle;
            // Exportbtn_Click leaves both buttons disabled, so they are enabled again on each
            // load.
            Exportbtn.Enabled = true;
            Quitbtn.Enabled = true;
            //本次运行数据库中导出表的名称
            if (clsMonitor.m_intSystemModel == 2)
                ExportFiles.strODUTableName = "ExportRBODU_Table";
            else if (clsMonitor.m_intSystemModel == 3)
                ExportFiles.strODUTableName = "ExportXDLODU_Table";
            else
                ExportFiles.strODUTableName = "ExportRHSODU_Table";
            // The IDU and MS table names do not depend on the system model.
            ExportFiles.strIDUTableName = "ExportIDU_Table";
            ExportFiles.strMSTableName = "ExportMS_Table";
            //默认时间范围：记录中的最早与最晚时间("最小,最大")
            string[] strTime = new ExportFiles().exportFileTimeDefault().Split(',');
            // Only a two-part result with both parts non-empty changes the pickers; otherwise they
            // keep their current values. Convert.ToDateTime throws if a part is not a readable
            // date.
            if (strTime.Length == 2 && strTime[0] != "" && strTime[1] != "")
            {
                startTimeDTP.Value = Convert.ToDateTime(strTime[0]);
                endTimeDTP.Value = Convert.ToDateTime(strTime[1]);
            }
        }

        private void pathBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            // The browser opens at the folder already in the text box, which starts as the
            // application startup path.
            folderDialog.SelectedPath = pathTxt.Text;
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                pathTxt.Text = folderDialog.SelectedPath;
            }
        }

        private void Exportbtn_Click(object sender, EventArgs e)
        {
            //ExportFiles读取的导出选项
            PubParameterUnit.G_EXtypesODU = ODUchkBox.Checked ? "odu" : "";
            PubParameterUnit.G_EXtypesIDU = IDUchkBox.Checked ? "idu" : "";
            PubParameterUnit.G_EXtypesMS = MSchkBox.Checked ? "ms" : "";
            // The drop-down list only allows index 0 or 1, so exactly one of the two format fields
            // is non-empty.
            PubParameterUnit.G_EXformatCSV = ExFormatComBoxW.SelectedIndex == 0 ? "csv" : "";
            PubParameterUnit.G_EXformatEXCEL = ExFormatComBoxW.SelectedIndex == 1 ? "excel" : "";
            //与库中mDateTime相同的"s"格式
            PubParameterUnit.G_EXTimeSTART = startTimeDTP.Value.ToString("s");
            // The "s" pattern is the sortable form with a T between the date and the time.
            PubParameterUnit.G_EXTimeEND = endTimeDTP.Value.ToString("s");
            PubParameterUnit.G_EXPath = pathTxt.Text;
            // Both buttons stay disabled while the export runs, so it cannot be started twice or
            // quit part way; the completion message closes the form.
            Exportbtn.Enabled = false;
            Quitbtn.Enabled = false;
            new ExportFiles().exportFileDele("");
        }

        private void Quitbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void DefWndProc(ref Message m)
        {
            //43：导出结束，关闭窗体
            if (m.Msg == WM_COPYDATA && (int)m.WParam == 43)
            {
                // Returns after closing. Any other WM_COPYDATA flag, and every other message, goes
                // to the base handler.
                this.Close();
                return;
            }
            base.DefWndProc(ref m);
        }
    }
}
