using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model.Enum;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 系统状态图的控制面板：对选中的室内机下发模式、关机、风速、设定温度与锁定命令
    /// </summary>
    public class ControlCommandsUnit : UserControl, InterfaceLanguageText
    {
        /// <summary>
        /// 下发命令的委托(窗体设为 clsMonitor.subOperate)：地址以逗号分隔，命令为
        /// Mode 0-4、OFF "1"、Speed 0-3、Temperature、lock 0/1
        /// </summary>
        public delegate void OperateDelegate(string strAddress, Dictionary<string, string> dicOperate);

        public OperateDelegate Operate;

        /// <summary>
        /// 全选框被点击(窗体据 SelectAll 选中或取消全部室内机)
        /// </summary>
        public event EventHandler SelectAllClick;

        private Label SysCtrlSelect;
        private Label lblSelect;
        private CheckBox chkSelectAll;
        private Label SysCtrlMode;
        private Button btnCool;
        private Button btnHeat;
        private Button btnDry;
        private Button btnFan;
        private Button btnAuto;
        private Button btnOff;
        private Label SysCtrlSpeed;
        private Button btnSpeedAuto;
        private Button btnSpeedLow;
        private Button btnSpeedMid;
        private Button btnSpeedHigh;
        private Label SysCtrlTemp;
        private TextButtonW tempJianTBW;
        private Label lblSetTemp;
        private TextButtonW tempJiaTBW;
        private Label SysCtrlLock;
        private Button btnLock;
        private Button btnUnlock;
        //命令下发中的提示
        private Label lblPrompt;

        //设定温度(显示单位)
        private int setTemp = 24;

        public ControlCommandsUnit()
        {
            this.SysCtrlSelect = new Label();
            this.lblSelect = new Label();
            this.chkSelectAll = new CheckBox();
            this.SysCtrlMode = new Label();
            this.btnCool = new Button();
            this.btnHeat = new Button();
            this.btnDry = new Button();
            this.btnFan = new Button();
            this.btnAuto = new Button();
            this.btnOff = new Button();
            this.SysCtrlSpeed = new Label();
            this.btnSpeedAuto = new Button();
            this.btnSpeedLow = new Button();
            this.btnSpeedMid = new Button();
            this.btnSpeedHigh = new Button();
            this.SysCtrlTemp = new Label();
            this.tempJianTBW = new TextButtonW();
            this.lblSetTemp = new Label();
            this.tempJiaTBW = new TextButtonW();
            this.SysCtrlLock = new Label();
            this.btnLock = new Button();
            this.btnUnlock = new Button();
            this.lblPrompt = new Label();
            this.SuspendLayout();
            // 
            // 选中的室内机
            // 
            this.AddLabel(this.SysCtrlSelect, "SysCtrlSelect", 10, 10, 120);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Text = "--";
            this.lblSelect.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblSelect.Location = new Point(130, 6);
            this.lblSelect.Size = new Size(110, 24);
            this.Controls.Add(this.lblSelect);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Text = "chkSelectAll";
            this.chkSelectAll.Location = new Point(10, 34);
            this.chkSelectAll.Size = new Size(230, 24);
            this.chkSelectAll.Click += new EventHandler(this.chkSelectAll_Click);
            this.Controls.Add(this.chkSelectAll);
            // 
            // 运行模式：Mode 0 制冷、1 制热、2 除湿、3 送风、4 自动；OFF 关机
            // 
            this.AddLabel(this.SysCtrlMode, "SysCtrlMode", 10, 66, 230);
            this.AddButton(this.btnCool, "btnCool", 10, 88, "Mode", "0");
            this.AddButton(this.btnHeat, "btnHeat", 88, 88, "Mode", "1");
            this.AddButton(this.btnDry, "btnDry", 166, 88, "Mode", "2");
            this.AddButton(this.btnFan, "btnFan", 10, 120, "Mode", "3");
            this.AddButton(this.btnAuto, "btnAuto", 88, 120, "Mode", "4");
            this.AddButton(this.btnOff, "btnOff", 166, 120, "OFF", "1");
            // 
            // 风速：Speed 0-3
            // 
            this.AddLabel(this.SysCtrlSpeed, "SysCtrlSpeed", 10, 160, 230);
            this.AddButton(this.btnSpeedAuto, "btnSpeedAuto", 10, 182, "Speed", "0");
            this.AddButton(this.btnSpeedLow, "btnSpeedLow", 88, 182, "Speed", "1");
            this.AddButton(this.btnSpeedMid, "btnSpeedMid", 166, 182, "Speed", "2");
            this.AddButton(this.btnSpeedHigh, "btnSpeedHigh", 10, 214, "Speed", "3");
            // 
            // 设定温度：减、数值、加
            // 
            this.AddLabel(this.SysCtrlTemp, "SysCtrlTemp", 10, 254, 230);
            this.tempJianTBW.Name = "tempJianTBW";
            this.tempJianTBW.mText = "-";
            this.tempJianTBW.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.tempJianTBW.Location = new Point(10, 278);
            this.tempJianTBW.Size = new Size(60, 40);
            this.tempJianTBW.Click += new EventHandler(this.tempJianTBW_Click);
            this.Controls.Add(this.tempJianTBW);
            this.lblSetTemp.Name = "lblSetTemp";
            this.lblSetTemp.Text = this.setTemp.ToString();
            this.lblSetTemp.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.lblSetTemp.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSetTemp.Location = new Point(80, 278);
            this.lblSetTemp.Size = new Size(90, 40);
            this.Controls.Add(this.lblSetTemp);
            this.tempJiaTBW.Name = "tempJiaTBW";
            this.tempJiaTBW.mText = "+";
            this.tempJiaTBW.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.tempJiaTBW.Location = new Point(180, 278);
            this.tempJiaTBW.Size = new Size(60, 40);
            this.tempJiaTBW.Click += new EventHandler(this.tempJiaTBW_Click);
            this.Controls.Add(this.tempJiaTBW);
            // 
            // 锁定：lock 1 锁定、0 解锁
            // 
            this.AddLabel(this.SysCtrlLock, "SysCtrlLock", 10, 330, 230);
            this.AddButton(this.btnLock, "btnLock", 10, 352, "lock", "1");
            this.AddButton(this.btnUnlock, "btnUnlock", 88, 352, "lock", "0");
            // 
            // 提示
            // 
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.lblPrompt.ForeColor = Color.DodgerBlue;
            this.lblPrompt.Location = new Point(10, 392);
            this.lblPrompt.Size = new Size(230, 40);
            this.lblPrompt.Visible = false;
            this.Controls.Add(this.lblPrompt);
            this.Name = "ControlCommandsUnit";
            this.Size = new Size(250, 440);
            this.ResumeLayout(false);
        }

        private void AddLabel(Label label, string name, int x, int y, int width)
        {
            label.Name = name;
            label.Text = name;
            label.Font = new Font("Segoe UI", 9F, FontStyle.Regular);
            label.Location = new Point(x, y);
            label.Size = new Size(width, 20);
            this.Controls.Add(label);
        }

        /// <summary>
        /// 按钮的 Tag 为 {命令, 值}，点击即下发
        /// </summary>
        private void AddButton(Button button, string name, int x, int y, string key, string value)
        {
            button.Name = name;
            button.Text = name;
            button.Location = new Point(x, y);
            button.Size = new Size(74, 28);
            button.Tag = new string[] { key, value };
            button.Click += new EventHandler(this.commandBtn_Click);
            this.Controls.Add(button);
        }

        private void commandBtn_Click(object sender, EventArgs e)
        {
            string[] command = (string[])((Button)sender).Tag;
            this.SendOperate(command[0], command[1]);
        }

        /// <summary>
        /// 对选中的室内机下发一条命令；没有选中的室内机时不下发。下发前禁止点选内机并打开提示，
        /// 命令发完后 clsMonitor 发 6、8 恢复
        /// </summary>
        private void SendOperate(string key, string value)
        {
            if (PubParameterUnit.G_SelectSystemInDoorList.Count == 0 || this.Operate == null)
                return;
            string strAddress = string.Join(",", PubParameterUnit.G_SelectSystemInDoorList.Keys.ToArray());
            Dictionary<string, string> dicOperate = new Dictionary<string, string>();
            dicOperate.Add(key, value);
            PublicAPI.SystemSelectAllUnEnabled();
            PublicAPI.SystemSendShowFrm();
            this.Operate(strAddress, dicOperate);
        }

        /// <summary>
        /// 设定温度加减一度并下发："temp_jia" 加，"temp_jian" 减(主窗体的 +、- 键也调用)
        /// </summary>
        public void tempchg(string flag)
        {
            // 设定温度范围 17-30℃(62-86℉)
            int minTemp = PubParameterUnit.G_TemperatureType == E_Temperature.Fahrenheit ? 62 : 17;
            int maxTemp = PubParameterUnit.G_TemperatureType == E_Temperature.Fahrenheit ? 86 : 30;
            if (flag == "temp_jia" && this.setTemp < maxTemp)
                this.setTemp++;
            else if (flag == "temp_jian" && this.setTemp > minTemp)
                this.setTemp--;
            else
                return;
            this.lblSetTemp.Text = this.setTemp.ToString();
            this.SendOperate("Temperature", this.setTemp.ToString());
        }

        private void tempJiaTBW_Click(object sender, EventArgs e)
        {
            this.tempchg("temp_jia");
        }

        private void tempJianTBW_Click(object sender, EventArgs e)
        {
            this.tempchg("temp_jian");
        }

        private void chkSelectAll_Click(object sender, EventArgs e)
        {
            if (this.SelectAllClick != null)
                this.SelectAllClick(this, e);
        }

        /// <summary>
        /// 全选框状态；设置时不引发 SelectAllClick
        /// </summary>
        public bool SelectAll
        {
            get { return this.chkSelectAll.Checked; }
            set { this.chkSelectAll.Checked = value; }
        }

        /// <summary>
        /// 单独选中的室内机地址，没有时为 "--"
        /// </summary>
        public string SelectAddress
        {
            set { this.lblSelect.Text = value; }
        }

        /// <summary>
        /// 选中内机的设定温度(如 "24"，自动模式 "22/26" 取前者)；"--" 时保持原值
        /// </summary>
        public void ShowSetTemp(string strTemp)
        {
            double dblTemp;
            if (strTemp != null && double.TryParse(strTemp.Split('/')[0], out dblTemp))
            {
                this.setTemp = (int)dblTemp;
                this.lblSetTemp.Text = this.setTemp.ToString();
            }
        }

        /// <summary>
        /// 命令下发中的提示，空字符串时隐藏
        /// </summary>
        public string Prompt
        {
            set
            {
                this.lblPrompt.Text = value;
                this.lblPrompt.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public void SetLanguageValue(Hashtable ht)
        {
            foreach (Control control in this.Controls)
            {
                // 加减按钮的文字由 LanguageUnit 按窗体取(tempjiatbw/tempjiantbw)
                if (control is TextButtonW || control == this.lblSelect || control == this.lblSetTemp || control == this.lblPrompt)
                    continue;
                control.Text = (string)ht[control.Name.ToLower()];
            }
        }
    }
}
