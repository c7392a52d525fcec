/*
 * Shows the advanced settings form. Every control is built in code, filled from
 * PubParameterUnit.G_SystemConfig on Load, and written back to the ini file through
 * PubMethodUnit.WriteIniData when Save is clicked. The trigger editor is a grid of 4 groups by
 * TriggerRows rows. Each row is a parameter combo, an operator combo and a value box, held in the
 * [group, row] arrays. Load and save both map each parameter combo's index to
 * funGetTriggerParameter's list, shifted by one for a leading blank item. After saving,
 * Program.LoadSystemConfig reloads the settings and closing the form clears
 * PubParameterUnit.isOpenConfigFrm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using Model.Entity;

namespace UI
{
    /// <summary>
    /// 高级设置窗体：config.ini中的串口、机型、地址、频率、单位、语种、数据库、触发条件
    /// </summary>
    public partial class frmConfigFrm : Form
    {
        public int flag { get; set; }

        public bool boolFromHistory { get; set; }

        /// <summary>
        /// Rows per trigger group; it sets the trigger array sizes, the grid layout and the load
        /// and save loops.
        /// </summary>
        private const int TriggerRows = 3;
        /// <summary>
        /// Comparison operators offered in each trigger row; the selected text is saved as it
        /// stands.
        /// </summary>
        private static readonly string[] TriggerLogic = { ">", "<", "=", ">=", "<=" };

        private Panel panel1;
        private Panel triggerPanel;
        private Label ConfigFrmPort;
        private Label ConfigFrmBaudRate;
        private Label ConfigFrmDataBit;
        private Label ConfigFrmStopBit;
        private Label ConfigFrmParity;
        private Label ConfigFrmModel;
        private Label ConfigFrmAddress;
        private Label ConfigFrmFrequency;
        private Label ConfigFrmUnit;
        private Label ConfigFrmLanguage;
        private Label ConfigFrmDBFolder;
        private Label ConfigFrmDBName;
        private Label ConfigFrmTimeInterval;
        private Label ConfigFrmTrigger;
        private Label LabODU;
        private Label LabIDU;
        private ComboBox portCB;
        private ComboBox baudRateCB;
        private ComboBox dataBitCB;
        private ComboBox stopBitCB;
        private ComboBox parityCB;
        private ComboBox modelCB;
        private ComboBox addressCB;
        private ComboBox frequencyCB;
        private ComboBox timeIntervalCB;
        private TextBox dbfolderTxt;
        private TextBox dbnameTxt;
        private ComboBoxW unitCB;
        private ComboBoxW languageCB;
        private Button saveBtn;
        private Button cancelBtn;
        /// <summary>
        /// Trigger controls are indexed [group, row], with groups 0 and 1 for outdoor and 2 and 3
        /// for indoor parameters.
        /// </summary>
        private Label[] triggerGroupLbl = new Label[4];
        private ComboBox[,] triggerParCB = new ComboBox[4, TriggerRows];
        private ComboBox[,] triggerLogicCB = new ComboBox[4, TriggerRows];
        private TextBox[,] triggerValueTxt = new TextBox[4, TriggerRows];

        public frmConfigFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All labels get a fixed height of 24, so callers pass only position and width.
        /// </summary>
        private Label NewLabel(string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Name = name;
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(width, 24);
            return label;
        }

        /// <summary>
        /// Combos default to DropDownList, so only listed items can be chosen; the item list may be
        /// empty and filled later, as in Load.
        /// </summary>
        private ComboBox NewComboBox(string name, int x, int y, int width, params string[] items)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.Name = name;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            comboBox.Location = new Point(x, y);
            comboBox.Size = new Size(width, 24);
            return comboBox;
        }

        /// <summary>
        /// portCB is switched to DropDown and seeded with SerialPort.GetPortNames so a typed port
        /// name is kept, and StopBits.None is removed from the stop-bit list. Each trigger group
        /// starts at g*(TriggerRows*30+30), which is g*120, and its rows sit at top+26+r*30. For
        /// example, group index 2 row 1 sits at y=296, inside a 300-high panel that scrolls. LabODU
        /// and LabIDU are hidden and only carry text.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panel1 = new Panel();
            this.triggerPanel = new Panel();
            this.ConfigFrmPort = NewLabel("ConfigFrmPort", "Port", 20, 20, 120);
            this.ConfigFrmBaudRate = NewLabel("ConfigFrmBaudRate", "Baud rate", 20, 55, 120);
            this.ConfigFrmDataBit = NewLabel("ConfigFrmDataBit", "Data bits", 20, 90, 120);
            this.ConfigFrmStopBit = NewLabel("ConfigFrmStopBit", "Stop bits", 20, 125, 120);
            this.ConfigFrmParity = NewLabel("ConfigFrmParity", "Parity", 20, 160, 120);
            this.ConfigFrmModel = NewLabel("ConfigFrmModel", "Model", 20, 195, 120);
            this.ConfigFrmAddress = NewLabel("ConfigFrmAddress", "Address", 340, 20, 120);
            this.ConfigFrmFrequency = NewLabel("ConfigFrmFrequency", "Frequency", 340, 55, 120);
            this.ConfigFrmUnit = NewLabel("ConfigFrmUnit", "Unit", 340, 90, 120);
            this.ConfigFrmLanguage = NewLabel("ConfigFrmLanguage", "Language", 340, 125, 120);
            this.ConfigFrmDBFolder = NewLabel("ConfigFrmDBFolder", "DB folder", 340, 160, 120);
            this.ConfigFrmDBName = NewLabel("ConfigFrmDBName", "DB name", 340, 195, 120);
            this.ConfigFrmTrigger = NewLabel("ConfigFrmTrigger", "Trigger", 20, 240, 120);
            this.ConfigFrmTimeInterval = NewLabel("ConfigFrmTimeInterval", "Time interval (min)", 340, 240, 160);
            this.portCB = NewComboBox("portCB", 150, 18, 160);
            this.portCB.DropDownStyle = ComboBoxStyle.DropDown;
            this.portCB.Items.AddRange(SerialPort.GetPortNames());
            this.baudRateCB = NewComboBox("baudRateCB", 150, 53, 160, "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200");
            this.dataBitCB = NewComboBox("dataBitCB", 150, 88, 160, "5", "6", "7", "8");
            this.stopBitCB = NewComboBox("stopBitCB", 150, 123, 160, Enum.GetNames(typeof(StopBits)));
            this.stopBitCB.Items.Remove(StopBits.None.ToString());
            this.parityCB = NewComboBox("parityCB", 150, 158, 160, Enum.GetNames(typeof(Parity)));
            this.modelCB = NewComboBox("modelCB", 150, 193, 160);
            this.addressCB = NewComboBox("addressCB", 470, 18, 160, "Auto", "0", "1", "2", "3", "4", "5", "6", "7");
            this.frequencyCB = NewComboBox("frequencyCB", 470, 53, 160, "1s", "2s", "3s", "5s", "10s");
            this.unitCB = new ComboBoxW();
            this.unitCB.Name = "unitCB";
            this.unitCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.unitCB.SetBounds(470, 88, 160, 24);
            this.languageCB = new ComboBoxW();
            this.languageCB.Name = "languageCB";
            this.languageCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.languageCB.SetBounds(470, 123, 160, 24);
            this.dbfolderTxt = new TextBox();
            this.dbfolderTxt.Name = "dbfolderTxt";
            this.dbfolderTxt.SetBounds(470, 158, 160, 24);
            this.dbnameTxt = new TextBox();
            this.dbnameTxt.Name = "dbnameTxt";
            this.dbnameTxt.SetBounds(470, 193, 160, 24);
            this.timeIntervalCB = NewComboBox("timeIntervalCB", 510, 238, 120, "1", "2", "3", "5", "10", "15", "20", "30");
            // 
            // triggerPanel：1、2组为外机参数，3、4组为内机参数；组内为与，组间为或
            // 
            this.LabODU = NewLabel("LabODU", "", 0, 0, 10);
            this.LabODU.Visible = false;
            this.LabIDU = NewLabel("LabIDU", "", 0, 0, 10);
            this.LabIDU.Visible = false;
            this.triggerPanel.Controls.Add(this.LabODU);
            this.triggerPanel.Controls.Add(this.LabIDU);
            string[] groupText = { "ODU group 1", "ODU group 2", "IDU group 1", "IDU group 2" };
            for (int g = 0; g < 4; g++)
            {
                int top = g * (TriggerRows * 30 + 30);
                this.triggerGroupLbl[g] = NewLabel("triggerGroupLbl" + (g + 1), groupText[g], 0, top, 300);
                this.triggerPanel.Controls.Add(this.triggerGroupLbl[g]);
                for (int r = 0; r < TriggerRows; r++)
                {
                    int y = top + 26 + r * 30;
                    this.triggerParCB[g, r] = NewComboBox("triggerParCB" + g + r, 20, y, 300);
                    this.triggerLogicCB[g, r] = NewComboBox("triggerLogicCB" + g + r, 330, y, 70, TriggerLogic);
                    this.triggerValueTxt[g, r] = new TextBox();
                    this.triggerValueTxt[g, r].Name = "triggerValueTxt" + g + r;
                    this.triggerValueTxt[g, r].SetBounds(410, y, 100, 24);
                    this.triggerPanel.Controls.Add(this.triggerParCB[g, r]);
                    this.triggerPanel.Controls.Add(this.triggerLogicCB[g, r]);
                    this.triggerPanel.Controls.Add(this.triggerValueTxt[g, r]);
                }
            }
            this.triggerPanel.Name = "triggerPanel";
            this.triggerPanel.AutoScroll = true;
            this.triggerPanel.SetBounds(20, 275, 610, 300);
            // 
            // saveBtn / cancelBtn
            // 
            this.saveBtn = new Button();
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Text = "Save";
            this.saveBtn.SetBounds(330, 590, 140, 34);
            this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
            this.cancelBtn = new Button();
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.SetBounds(490, 590, 140, 34);
            this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
            // 
            // panel1：unitCB、languageCB须放在最后(LanguageUnit遇到二者即结束本容器的文字设置)
            // 
            this.panel1.Controls.AddRange(new Control[] {
                this.ConfigFrmPort, this.ConfigFrmBaudRate, this.ConfigFrmDataBit, this.ConfigFrmStopBit,
                this.ConfigFrmParity, this.ConfigFrmModel, this.ConfigFrmAddress, this.ConfigFrmFrequency,
                this.ConfigFrmUnit, this.ConfigFrmLanguage, this.ConfigFrmDBFolder, this.ConfigFrmDBName,
                this.ConfigFrmTrigger, this.ConfigFrmTimeInterval, this.portCB, this.baudRateCB, this.dataBitCB,
                this.stopBitCB, this.parityCB, this.modelCB, this.addressCB, this.frequencyCB, this.dbfolderTxt,
                this.dbnameTxt, this.timeIntervalCB, this.triggerPanel, this.saveBtn, this.cancelBtn,
                this.unitCB, this.languageCB });
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // frmConfigFrm
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(650, 640);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Segoe UI", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Advanced settings";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmConfigFrm_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmConfigFrm_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 列表中没有当前值时补上(如未列出的端口)，再选中
        /// </summary>
        private void subSelect(ComboBox comboBox, string value)
        {
            // Adding a missing value first lets SelectedItem take effect even on a DropDownList,
            // such as a configured port that is not currently present.
            if (!comboBox.Items.Contains(value))
                comboBox.Items.Add(value);
            comboBox.SelectedItem = value;
        }

        /// <summary>
        /// 触发参数：显示语言文件中的名称(LabODU/LabIDU，个数与PubTrigger一致时)，保存PubTrigger的参数名
        /// </summary>
        private List<string> funGetTriggerParameter(int group)
        {
            // Groups 0 and 1 use outdoor parameters and groups 2 and 3 use indoor ones; load and
            // save call this with the same group, so indices line up.
            return group < 2 ? PubTrigger.p_subGetTriggerODUParameter() : PubTrigger.p_subGetTriggerIDUParameter();
        }

        private void frmConfigFrm_Load(object sender, EventArgs e)
        {
            // A language setup failure is only logged, so the form still loads its values.
            try
            {
                // 语种：填unitCB、LabODU/LabIDU的参数名
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("高级设置窗体语言初始化异常", ex);
            }

            SystemConfig config = PubParameterUnit.G_SystemConfig;
            subSelect(portCB, config.CPort);
            subSelect(baudRateCB, config.CBaudRate);
            // The stored data bit has a leading character, e.g. "_8" gives "8"; Save adds "_"
            // back.
            subSelect(dataBitCB, config.CDataBit.Substring(1, 1));
            subSelect(stopBitCB, config.CStopBit.ToString());
            subSelect(parityCB, config.CParity.ToString());
            // Model index 0 is "Auto" and 1–6 are model codes, shown by name when listOutType has
            // that code and as the number otherwise; the index itself is what Save writes.
            modelCB.Items.Add("Auto");
            for (int i = 1; i <= 6; i++)
            {
                Languages outType = PubParameterUnit.listOutType.Find(p => p.Code == i.ToString());
                modelCB.Items.Add(outType == null ? i.ToString() : outType.Name);
            }
            // A model value past the list falls back to "Auto".
            modelCB.SelectedIndex = (int)config.CModel < modelCB.Items.Count ? (int)config.CModel : 0;
            subSelect(addressCB, config.CAddress);
            subSelect(frequencyCB, config.CFrequencyStr);
            subSelect(timeIntervalCB, config.CTimeInterval.ToString());
            dbfolderTxt.Text = config.Cdbfolder;
            dbnameTxt.Text = config.Cdbname;
            // languageCB keeps G_LanguageList order, so Save can map SelectedIndex straight back
            // to a language code.
            foreach (Languages language in LanguageUnit.G_LanguageList)
            {
                languageCB.Items.Add(language.Name);
                if (language.Code == LanguageUnit.G_Lang)
                    languageCB.SelectedIndex = languageCB.Items.Count - 1;
            }

            for (int g = 0; g < 4; g++)
            {
                List<string> lstParameter = funGetTriggerParameter(g);
                // Translated names are shown only when their count matches the parameter list, so
                // position i still means lstParameter[i]; otherwise the raw names are shown.
                string[] arrText = g < 2 ? PubParameterUnit.G_ConfigFrmODU_StrArray : PubParameterUnit.G_ConfigFrmIDU_StrArray;
                List<WhileSetEntity> lstWSE = null;
                // Groups are keyed 1–4 in the dictionary; a missing key leaves lstWSE null and the
                // rows blank.
                config.CWhileSetEntityDic.TryGetValue(g + 1, out lstWSE);
                for (int r = 0; r < TriggerRows; r++)
                {
                    // The blank item at index 0 means "no condition", so parameter i sits at index
                    // i+1.
                    triggerParCB[g, r].Items.Add("");
                    for (int i = 0; i < lstParameter.Count; i++)
                    {
                        triggerParCB[g, r].Items.Add(arrText.Length == lstParameter.Count ? arrText[i] : lstParameter[i]);
                    }
                    triggerParCB[g, r].SelectedIndex = 0;
                    if (lstWSE != null && r < lstWSE.Count)
                    {
                        // An unknown saved parameter gives IndexOf -1, so the row shows the blank
                        // item.
                        triggerParCB[g, r].SelectedIndex = lstParameter.IndexOf(lstWSE[r].Parameter) + 1;
                        triggerLogicCB[g, r].SelectedItem = lstWSE[r].WhileValue;
                        triggerValueTxt[g, r].Text = lstWSE[r].RangeValue;
                    }
                }
            }
        }

        /// <summary>
        /// 触发组写入config.ini的格式："参数,比较符,值"，多项以分号相隔(Program.LoadSystemConfig读取)
        /// </summary>
        private string funGetTriggerGroup(int group)
        {
            List<string> lstItem = new List<string>();
            List<string> lstParameter = funGetTriggerParameter(group);
            for (int r = 0; r < TriggerRows; r++)
            {
                // A row counts only when it has a parameter, an operator and a non-blank value;
                // any other row is skipped.
                if (triggerParCB[group, r].SelectedIndex <= 0 || triggerLogicCB[group, r].SelectedIndex < 0 || triggerValueTxt[group, r].Text.Trim() == "")
                    continue;
                // Index minus one undoes the blank item, giving text such as "P,>=,30"; rows join
                // as "P,>=,30;Q,<,5".
                lstItem.Add(lstParameter[triggerParCB[group, r].SelectedIndex - 1] + "," + triggerLogicCB[group, r].SelectedItem + "," + triggerValueTxt[group, r].Text.Trim());
            }
            // With every row skipped the group is written as an empty string.
            return string.Join(";", lstItem.ToArray());
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Keys are written one at a time, so an exception partway leaves the earlier keys
                // written; the catch logs it and the form still closes.
                PubMethodUnit.WriteIniData("SystemConfig", "port", portCB.Text.Trim());
                PubMethodUnit.WriteIniData("SystemConfig", "baud_rate", baudRateCB.Text);
                PubMethodUnit.WriteIniData("SystemConfig", "data_bit", "_" + dataBitCB.Text);
                PubMethodUnit.WriteIniData("SystemConfig", "stop_bit", stopBitCB.Text);
                PubMethodUnit.WriteIniData("SystemConfig", "parity", parityCB.Text);
                PubMethodUnit.WriteIniData("SystemConfig", "model", modelCB.SelectedIndex.ToString());
                PubMethodUnit.WriteIniData("SystemConfig", "address", addressCB.Text);
                // "5s" is stored as 5 under frequency, and the text "5s" under frequencyStr is
                // what Load reselects.
                PubMethodUnit.WriteIniData("SystemConfig", "frequency", frequencyCB.Text.TrimEnd('s'));
                PubMethodUnit.WriteIniData("SystemConfig", "frequencyStr", frequencyCB.Text);
                // Unit is left unchanged in the file when nothing is selected.
                if (unitCB.SelectedIndex >= 0)
                    PubMethodUnit.WriteIniData("SystemConfig", "unit", unitCB.SelectedIndex.ToString());
                // Blank database folder or name is saved as "0".
                PubMethodUnit.WriteIniData("SystemConfig", "dbfolder", dbfolderTxt.Text.Trim() == "" ? "0" : dbfolderTxt.Text.Trim());
                PubMethodUnit.WriteIniData("SystemConfig", "dbname", dbnameTxt.Text.Trim() == "" ? "0" : dbnameTxt.Text.Trim());
                PubMethodUnit.WriteIniData("Trigger", "time_interval", timeIntervalCB.Text);
                for (int g = 0; g < 4; g++)
                {
                    PubMethodUnit.WriteIniData("Trigger", "group" + (g + 1), funGetTriggerGroup(g));
                }
                // With no language selected the index is -1, the lookup throws, and the catch logs
                // it.
                string strLanguage = LanguageUnit.G_LanguageList[languageCB.SelectedIndex].Code;
                PubMethodUnit.WriteIniData("SystemConfig", "language", strLanguage);
                // Reloading after all writes refreshes G_SystemConfig from the new file contents.
                Program.LoadSystemConfig();

                // 换语种：写LanguageDefine.xml并重读语种配置，之后打开的窗体即用新语种
                if (strLanguage != LanguageUnit.G_Lang)
                {
                    LanguageUnit.WriteDefaultLanguage(strLanguage);
                    LanguageUnit.SetInitLanguage(this, this.Name, true);
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("高级设置保存异常", ex);
            }
            // Runs after success or a logged failure alike.
            this.Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmConfigFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path (Save, Cancel or the title bar), resetting the open flag.
            PubParameterUnit.isOpenConfigFrm = false;
        }
    }
}
