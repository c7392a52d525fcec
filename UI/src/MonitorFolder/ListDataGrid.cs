/*
 * Builds, on a host form, a drop-down and four read-only grids (system, outdoor, indoor, MS)
 * stacked in one panel, and shows only the grid picked in the drop-down. The host first calls
 * subInitLanguage, which loads the form's language entries and copies run-mode and unit-name texts
 * into MonitorBusiness's shared dictionaries and this object's two tables. RefreshData then passes
 * those texts to MonitorBusiness.ListDataFrmService, which returns one DataTable per grid. Each
 * table is bound to its grid, keeping the scroll position and reapplying cell colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using UI.Business;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 列表数据的表格(监视M_ListDataFrm与历史H_ListDataFrm共用)：
    /// 选择表格的下拉框与系统、室外机、室内机、MS四个表格
    /// </summary>
    public class ListDataGrid
    {
        private Panel panel1;
        private Panel panel2;
        private ComboBoxW listDataCB;
        // 名称须与MonitorBusiness及LanguageUnit中的表格名称一致
        private DataGridView system_dgv;
        private DataGridView outdoor_dgv;
        private DataGridView indoor_dgv;
        private DataGridView ms_dgv;
        /// <summary>
        /// The order matches the drop-down indices (0 system, 1 outdoor, 2 indoor, 3 MS), and the
        /// selection handler indexes this array directly with SelectedIndex.
        /// </summary>
        private DataGridView[] dgvArray;

        /// <summary>
        /// 室外机主机、从机名称(header、follower)
        /// </summary>
        private Hashtable OutAddress = new Hashtable();
        /// <summary>
        /// MS名称(msname)
        /// </summary>
        private Hashtable msname = new Hashtable();

        /// <summary>
        /// 在窗体上创建表格与下拉框
        /// </summary>
        public ListDataGrid(Form form)
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.listDataCB = new ComboBoxW();
            this.system_dgv = new DataGridView();
            this.outdoor_dgv = new DataGridView();
            this.indoor_dgv = new DataGridView();
            this.ms_dgv = new DataGridView();
            this.dgvArray = new DataGridView[] { system_dgv, outdoor_dgv, indoor_dgv, ms_dgv };
            // 
            // listDataCB
            // 
            this.listDataCB.Name = "listDataCB";
            // DropDownList lets the user pick only listed items, so SelectedIndex is either -1 or
            // a valid item.
            this.listDataCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listDataCB.Font = new Font("Segoe UI", 12F);
            this.listDataCB.Location = new Point(8, 4);
            this.listDataCB.Size = new Size(200, 29);
            this.listDataCB.SelectedIndexChanged += new EventHandler(this.listDataCB_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            // Holds only the drop-down and stays above the grids at a fixed height of 38.
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 38;
            this.panel2.Controls.Add(this.listDataCB);
            // 
            // dgv
            // 
            foreach (DataGridView dgv in dgvArray)
            {
                // Every grid fills panel1 and starts hidden, so they overlap and visibility alone
                // decides which one shows.
                dgv.Dock = DockStyle.Fill;
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToResizeRows = false;
                dgv.RowHeadersVisible = false;
                dgv.ColumnHeadersVisible = false;
                dgv.BackgroundColor = Color.White;
                dgv.Visible = false;
                this.panel1.Controls.Add(dgv);
            }
            this.system_dgv.Name = "system_dgv";
            this.outdoor_dgv.Name = "outdoor_dgv";
            this.indoor_dgv.Name = "indoor_dgv";
            this.ms_dgv.Name = "ms_dgv";
            // The system grid shows first, matching index 0 before the drop-down has any
            // selection.
            this.system_dgv.Visible = true;
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.BackColor = Color.White;
            // panel2 is added after the grids and so is docked first, which leaves the Fill grids
            // only the space below it.
            this.panel1.Controls.Add(this.panel2);
            form.Controls.Add(this.panel1);
        }

        /// <summary>
        /// 读取窗体的语言：表格的项目名称、下拉框，以及运行模式与机组名称
        /// </summary>
        public void subInitLanguage(Form form)
        {
            // Fills LanguageUnit.G_XML_HH with this form's entries, which the loop below then
            // scans.
            LanguageUnit.SetInitLanguage(form, form.Name, false);
            foreach (DictionaryEntry entry in LanguageUnit.G_XML_HH)
            {
                string key = entry.Key.ToString();
                // A key containing label103 or lblrunmodel is split on '_' and its second part
                // becomes the mode key; for example, "label103_2" stores its text under "2" in
                // dicOutRunModel, which is static and so shared with every other user of
                // MonitorBusiness.
                if (key.Contains("label103"))
                    MonitorBusiness.dicOutRunModel[key.Split('_')[1]] = entry.Value;
                else if (key.Contains("lblrunmodel"))
                    MonitorBusiness.dicInRunModel[key.Split('_')[1]] = entry.Value;
                else if (key == "header" || key == "follower")
                    OutAddress[key] = entry.Value;
                else if (key == "msname")
                    msname[key] = entry.Value;
            }
        }

        /// <summary>
        /// 以队列中最新的一帧刷新四个表格
        /// </summary>
        public void RefreshData()
        {
            // When the service returns null, nothing is rebound and the grids keep their previous
            // data.
            Dictionary<string, DataTable> dicList = MonitorBusiness.ListDataFrmService(MonitorBusiness.dicOutRunModel, MonitorBusiness.dicInRunModel, OutAddress, msname);
            if (dicList == null)
                return;
            // The returned dictionary must contain SYSTEM, ODU, IDU and MS; if any of these is
            // missing, a KeyNotFoundException is thrown.
            subFillGrid(system_dgv, dicList["SYSTEM"]);
            subFillGrid(outdoor_dgv, dicList["ODU"]);
            subFillGrid(indoor_dgv, dicList["IDU"]);
            subFillGrid(ms_dgv, dicList["MS"]);
        }

        private void subFillGrid(DataGridView dgv, DataTable dt)
        {
            // 刷新后保持滚动位置；标红须在表格填好之后设置
            int firstRow = dgv.FirstDisplayedScrollingRowIndex;
            dgv.DataSource = dt;
            if (dgv.Rows.Count > 0)
                MonitorBusiness.SetDGVCellFontColor(dgv);
            // For example, if the user had scrolled to row 15 and the new table has 10 rows, the
            // old position is out of range and the grid stays at the top; 0 or -1 needs no
            // restore.
            if (firstRow > 0 && firstRow < dgv.Rows.Count)
                dgv.FirstDisplayedScrollingRowIndex = firstRow;
        }

        /// <summary>
        /// 下拉框选择显示的表格：0系统 1室外机 2室内机 3MS
        /// </summary>
        private void listDataCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listDataCB.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and returning here avoids indexing the
            // array with it.
            if (index < 0)
                return;
            for (int i = 0; i < dgvArray.Length; i++)
            {
                // Exactly one grid ends up visible: the one whose position equals the chosen
                // index.
                dgvArray[i].Visible = (i == index);
            }
            // 隐藏时设置的单元格样式在显示时重设
            if (dgvArray[index].Rows.Count > 0)
                MonitorBusiness.SetDGVCellFontColor(dgvArray[index]);
        }
    }
}
