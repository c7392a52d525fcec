/*
 * Lets the user pick which fault tables to export and in which format, then passes them to
 * ExportServer. A caller fills dtExport before showing the form. The checkbox and combo handlers
 * keep the three flags and exporttype in step with the controls. Exportbtn_Click reads them to
 * filter a copy of dtExport and exports the result to a chosen folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.ControlUnit;
using Model.Enum;
using BLL;

namespace UI.MonitorFolder
{
    public partial class S_FaultExportFileFrm : Form
    {
        public string exporttype { get; set; }
        public string savePath { get; set; }
        public string strResult { get; set; }
        /// <summary>
        /// Tables under keys other than the three the checkboxes control are never removed, so they
        /// are exported whenever any selection is made.
        /// </summary>
        public Dictionary<string, DataTable> dtExport = new System.Collections.Generic.Dictionary<string, System.Data.DataTable>();

        /// <summary>
        /// All three flags start false, so nothing is selected until a box is ticked; the empty
        /// check in Exportbtn_Click turns that case into an error message.
        /// </summary>
        public bool exportOutDoor = false;
        public bool exportSystem = false;
        public bool exportMS = false;

        public S_FaultExportFileFrm()
        {
            InitializeComponent();
            // Matches the combo's designer text "CSV", so a format is set even if the selection
            // never changes.
            exporttype = "csv";
        }

        private void Exportbtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog sfile = new FolderBrowserDialog();
            DialogResult rests = sfile.ShowDialog();
            // savePath changes only on OK; otherwise the earlier value, null on first use, is
            // passed to the export.
            if (rests == DialogResult.OK)
            {
                savePath = sfile.SelectedPath;
            }

            // Only tables whose box is ticked are exported; the keys "outdoor", "system" and
            // "ms" must match the keys the dictionary was filled with.
            Dictionary<string, DataTable> dtSelected = new Dictionary<string, DataTable>(dtExport);
            if (exportOutDoor == false)
                dtSelected.Remove("outdoor");
            if (exportSystem == false)
                dtSelected.Remove("system");
            if (exportMS == false)
                dtSelected.Remove("ms");
            // An empty selection keeps the form open so the user can tick a box and try again.
            if (dtSelected.Count==0)
            {
                PubMethodUnit.ShowMessageBox(E_MessageBox.Error, LanguageUnit.GetLanguageErrorMessage("3001"));
                return;
            }

            ExportServer exportser = new ExportServer();
            exportser.exportFileDele("", dtSelected, exporttype, savePath,"");
            // Closes without setting strResult, which only Quit sets.
            this.Close();
        }

        private void Quitbtn_Click(object sender, EventArgs e)
        {
            strResult = "cancel";
            this.Close();
        }

        private void ExFormatComBoxW_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "CSV" and 1 is "Excel", following the designer's item order; any other
            // index, such as -1, keeps the current exporttype.
            switch (ExFormatComBoxW.SelectedIndex)
            {
                case 0:
                    exporttype = "csv";
                    break;
                case 1:
                    exporttype = "excel";
                    break;
                default:
                    break;
            }
        }

        private void ODUchkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only Checked and Unchecked change the flag; an Indeterminate state leaves it as it
            // was.
            if (ODUchkBox.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                exportOutDoor = true;
            }
            if (ODUchkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                exportOutDoor = false;
            }
        }

        private void SyschkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SyschkBox.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                exportSystem = true;
            }
            if (SyschkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                exportSystem = false;
            }
        }

        private void MSchkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (MSchkBox.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                exportMS = true;
            }
            if (MSchkBox.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                exportMS = false;
            }
        }
    }
}
