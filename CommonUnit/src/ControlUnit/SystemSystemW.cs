/*
 * Shows one refrigerant system's status as five columns, each a caption label over a value label:
 * run mode, outdoor unit count, indoor unit count, indoor units switched on, and T4. The
 * constructor builds the five pairs in one loop. SetValues fills only the value labels from a
 * SystemEntity, and SetLanguageValue fills only the captions. Until SetLanguageValue runs, each
 * caption shows its control name and each value shows "--".
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Model.Entity;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 系统状态图的系统行：运行模式、外机数、内机数、开机台数、室外温度
    /// </summary>
    public class SystemSystemW : UserControl, InterfaceLanguageText
    {
        //标题标签
        private Label SysRunModel;
        private Label SysODUNum;
        private Label SysIDUNum;
        private Label SysIDUOnNum;
        private Label SysT4;
        //数值标签
        private Label lblRunModel;
        private Label lblODUNum;
        private Label lblIDUNum;
        private Label lblIDUOnNum;
        private Label lblT4;

        public SystemSystemW()
        {
            this.SysRunModel = new Label();
            this.SysODUNum = new Label();
            this.SysIDUNum = new Label();
            this.SysIDUOnNum = new Label();
            this.SysT4 = new Label();
            this.lblRunModel = new Label();
            this.lblODUNum = new Label();
            this.lblIDUNum = new Label();
            this.lblIDUOnNum = new Label();
            this.lblT4 = new Label();
            // SuspendLayout pairs with ResumeLayout(false) after the loop, so the ten Controls.Add
            // calls do not each trigger a layout pass.
            this.SuspendLayout();
            // 每项一列：上面标题，下面数值
            Label[] captions = { this.SysRunModel, this.SysODUNum, this.SysIDUNum, this.SysIDUOnNum, this.SysT4 };
            Label[] values = { this.lblRunModel, this.lblODUNum, this.lblIDUNum, this.lblIDUOnNum, this.lblT4 };
            // These four arrays are matched by index, so reordering one without the others
            // mismatches the labels. A caption's Name is also its language key in
            // SetLanguageValue, after lower-casing (for example "sysrunmodel").
            string[] names = { "SysRunModel", "SysODUNum", "SysIDUNum", "SysIDUOnNum", "SysT4" };
            string[] valueNames = { "lblRunModel", "lblODUNum", "lblIDUNum", "lblIDUOnNum", "lblT4" };
            for (int i = 0; i < captions.Length; i++)
            {
                captions[i].Name = names[i];
                captions[i].Text = names[i];
                captions[i].Font = new Font("Segoe UI", 9F, FontStyle.Regular);
                // Columns start at x = 10 and are 140 px apart, so the last column (i = 4) runs
                // from 570 to 705, inside the 720 px width.
                captions[i].Location = new Point(10 + i * 140, 4);
                captions[i].Size = new Size(135, 18);
                values[i].Name = valueNames[i];
                values[i].Text = "--";
                values[i].Font = new Font("Segoe UI", 12F, FontStyle.Bold);
                values[i].Location = new Point(10 + i * 140, 22);
                values[i].Size = new Size(135, 24);
                this.Controls.Add(captions[i]);
                this.Controls.Add(values[i]);
            }
            this.Name = "SystemSystemW";
            this.Size = new Size(720, 50);
            this.ResumeLayout(false);
        }

        //设置系统信息
        public void SetValues(SystemEntity systemEntity)
        {
            // Without data, every value is reset to "--" so figures from an earlier call do not
            // stay on screen.
            if (!systemEntity.DataHave)
            {
                this.lblRunModel.Text = "--";
                this.lblODUNum.Text = "--";
                this.lblIDUNum.Text = "--";
                this.lblIDUOnNum.Text = "--";
                this.lblT4.Text = "--";
                return;
            }
            //运行模式名称来自语言文件(label103_x)，没有的模式显示"--"
            try
            {
                this.lblRunModel.Text = PubParameterUnit.G_RunModeLoad[systemEntity.RM.ToString()].ToString();
            }
            catch (Exception)
            {
                this.lblRunModel.Text = "--";
            }
            // Counts and T4 are shown as the entity's strings, without parsing. Only null or empty
            // becomes "--".
            this.lblODUNum.Text = string.IsNullOrEmpty(systemEntity.ODUCs) ? "--" : systemEntity.ODUCs;
            this.lblIDUNum.Text = string.IsNullOrEmpty(systemEntity.IDUCs) ? "--" : systemEntity.IDUCs;
            this.lblIDUOnNum.Text = string.IsNullOrEmpty(systemEntity.IDU_OCs) ? "--" : systemEntity.IDU_OCs;
            this.lblT4.Text = string.IsNullOrEmpty(systemEntity.T4) ? "--" : systemEntity.T4;
        }

        public void SetLanguageValue(Hashtable ht)
        {
            // ht must not be null here. A key missing from the table makes the caption null, and a
            // Label then shows empty text.
            this.SysRunModel.Text = (string)ht[this.SysRunModel.Name.ToLower()];
            this.SysODUNum.Text = (string)ht[this.SysODUNum.Name.ToLower()];
            this.SysIDUNum.Text = (string)ht[this.SysIDUNum.Name.ToLower()];
            this.SysIDUOnNum.Text = (string)ht[this.SysIDUOnNum.Name.ToLower()];
            this.SysT4.Text = (string)ht[this.SysT4.Name.ToLower()];
        }
    }
}
