/*
 * Asks for an export format and a folder, puts both into PubParameterUnit globals, then calls
 * MSExportFiles to write the file. The combo box starts at index 0, so CSV is used unless the user
 * picks Excel. Cancelling the folder dialog changes no global and keeps the dialog open.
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
    /// MS检测结果导出窗体：选格式(CSV/Excel)和文件夹，由MSExportFiles导出tableMSMonitorData
    /// </summary>
    public class S_MSExportFileFrm : Form
    {
        private Panel panel1;
        private Label ExportFileFrmExportFormat;
        private ComboBoxW ExFormatComBoxW;
        private Button Exportbtn;
        private Button Quitbtn;

        public S_MSExportFileFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.ExportFileFrmExportFormat = new Label();
            this.ExFormatComBoxW = new ComboBoxW();
            this.Exportbtn = new Button();
            this.Quitbtn = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExportFileFrmExportFormat
            // 
            this.ExportFileFrmExportFormat.Location = new Point(40, 30);
            this.ExportFileFrmExportFormat.Name = "ExportFileFrmExportFormat";
            this.ExportFileFrmExportFormat.Size = new Size(160, 28);
            this.ExportFileFrmExportFormat.Text = "Export Format";
            // 
            // ExFormatComBoxW
            // 
            this.ExFormatComBoxW.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ExFormatComBoxW.Items.AddRange(new object[] { "CSV", "Excel" });
            this.ExFormatComBoxW.SelectedIndex = 0;
            this.ExFormatComBoxW.Location = new Point(220, 28);
            this.ExFormatComBoxW.Name = "ExFormatComBoxW";
            this.ExFormatComBoxW.Size = new Size(160, 28);
            // 
            // Exportbtn
            // 
            this.Exportbtn.Location = new Point(40, 100);
            this.Exportbtn.Name = "Exportbtn";
            this.Exportbtn.Size = new Size(154, 32);
            this.Exportbtn.Text = "Export";
            this.Exportbtn.Click += new EventHandler(this.Exportbtn_Click);
            // 
            // Quitbtn
            // 
            this.Quitbtn.Location = new Point(226, 100);
            this.Quitbtn.Name = "Quitbtn";
            this.Quitbtn.Size = new Size(154, 32);
            this.Quitbtn.Text = "Quit";
            this.Quitbtn.Click += new EventHandler(this.Quitbtn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ExportFileFrmExportFormat);
            this.panel1.Controls.Add(this.ExFormatComBoxW);
            this.panel1.Controls.Add(this.Exportbtn);
            this.panel1.Controls.Add(this.Quitbtn);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // S_MSExportFileFrm
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 160);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Segoe UI", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S_MSExportFileFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Load += new EventHandler(this.S_MSExportFileFrm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void S_MSExportFileFrm_Load(object sender, EventArgs e)
        {
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("MS导出窗体语言初始化异常", ex);
            }
        }

        private void Exportbtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog sfile = new FolderBrowserDialog();
            if (sfile.ShowDialog() != DialogResult.OK)
                return;
            // 0：CSV，1：Excel(Jet OLE DB，仅Windows)
            PubParameterUnit.G_EXPath = sfile.SelectedPath;
            // Both format flags are rewritten on each export, so nothing lingers from an earlier
            // run; index 1 leaves the CSV flag empty and sets excel.
            PubParameterUnit.G_EXformatCSV = ExFormatComBoxW.SelectedIndex == 0 ? "csv" : "";
            PubParameterUnit.G_EXformatEXCEL = ExFormatComBoxW.SelectedIndex == 1 ? "excel" : "";
            // Takes no path or format argument, so the globals above must already be set.
            new MSExportFiles().exportFileDele("");
            this.Close();
        }

        private void Quitbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
