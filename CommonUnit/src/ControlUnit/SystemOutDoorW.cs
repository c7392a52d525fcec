using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Model.Entity;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 系统状态图的一台室外机：名称(主机/从机)、地址、运行模式、容量、室外温度、故障代码
    /// </summary>
    public class SystemOutDoorW : UserControl, InterfaceLanguageText
    {
        //室外机名称与地址
        private Label lblName;
        private Label lblAddress;
        //标题标签
        private Label SysODURunModel;
        private Label SysODUHP;
        private Label SysODUOET;
        private Label SysODUFaultCode;
        //数值标签
        private Label lblRunModel;
        private Label lblHP;
        private Label lblOET;
        private Label lblFaultCode;

        /// <summary>
        /// strName 为配置树的节点名(Header、Follower1…)，stradd 为地址
        /// </summary>
        public SystemOutDoorW(string strName, string stradd)
        {
            this.lblName = new Label();
            this.lblAddress = new Label();
            this.SysODURunModel = new Label();
            this.SysODUHP = new Label();
            this.SysODUOET = new Label();
            this.SysODUFaultCode = new Label();
            this.lblRunModel = new Label();
            this.lblHP = new Label();
            this.lblOET = new Label();
            this.lblFaultCode = new Label();
            this.SuspendLayout();
            this.lblName.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblName.Location = new Point(3, 3);
            this.lblName.Size = new Size(110, 22);
            this.lblName.Text = strName;
            this.lblAddress.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblAddress.Location = new Point(113, 3);
            this.lblAddress.Size = new Size(60, 22);
            this.lblAddress.TextAlign = ContentAlignment.MiddleRight;
            this.lblAddress.Text = stradd;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAddress);
            // 每项一行：左边标题，右边数值
            Label[] captions = { this.SysODURunModel, this.SysODUHP, this.SysODUOET, this.SysODUFaultCode };
            Label[] values = { this.lblRunModel, this.lblHP, this.lblOET, this.lblFaultCode };
            string[] names = { "SysODURunModel", "SysODUHP", "SysODUOET", "SysODUFaultCode" };
            string[] valueNames = { "lblRunModel", "lblHP", "lblOET", "lblFaultCode" };
            for (int i = 0; i < captions.Length; i++)
            {
                captions[i].Name = names[i];
                captions[i].Text = names[i];
                captions[i].Font = new Font("Segoe UI", 9F, FontStyle.Regular);
                captions[i].Location = new Point(4, 30 + i * 18);
                captions[i].Size = new Size(95, 17);
                values[i].Name = valueNames[i];
                values[i].Text = "--";
                values[i].Font = new Font("Segoe UI", 9F, FontStyle.Bold);
                values[i].Location = new Point(99, 30 + i * 18);
                values[i].Size = new Size(74, 17);
                values[i].TextAlign = ContentAlignment.MiddleRight;
                this.Controls.Add(captions[i]);
                this.Controls.Add(values[i]);
            }
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Name = "SystemOutDoorW";
            this.Size = new Size(180, 106);
            this.ResumeLayout(false);
        }

        //设置室外机信息
        public void SetValues(OutDoorEntity outDoorEntity)
        {
            if (!outDoorEntity.DataHave)
            {
                this.lblRunModel.Text = "--";
                this.lblHP.Text = "--";
                this.lblOET.Text = "--";
                this.lblFaultCode.Text = "--";
                return;
            }
            //运行模式名称来自语言文件(label103_x)，没有的模式显示"--"
            try
            {
                this.lblRunModel.Text = PubParameterUnit.G_RunModeLoad[outDoorEntity.ODURunModel.ToString()].ToString();
            }
            catch (Exception)
            {
                this.lblRunModel.Text = "--";
            }
            this.lblHP.Text = string.IsNullOrEmpty(outDoorEntity.MHP) ? "--" : outDoorEntity.MHP;
            this.lblOET.Text = string.IsNullOrEmpty(outDoorEntity.OET) ? "--" : outDoorEntity.OET;
            this.lblFaultCode.Text = string.IsNullOrEmpty(outDoorEntity.FP) ? "--" : outDoorEntity.FP;
        }

        public void SetLanguageValue(Hashtable ht)
        {
            this.SysODURunModel.Text = (string)ht[this.SysODURunModel.Name.ToLower()];
            this.SysODUHP.Text = (string)ht[this.SysODUHP.Name.ToLower()];
            this.SysODUOET.Text = (string)ht[this.SysODUOET.Name.ToLower()];
            this.SysODUFaultCode.Text = (string)ht[this.SysODUFaultCode.Name.ToLower()];
        }
    }
}
