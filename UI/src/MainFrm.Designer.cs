namespace UI
{
    partial class MainFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.topNavigationPanel1 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Label();
            this.Advanced_SettingBT = new System.Windows.Forms.Button();
            this.Advanced_SettingLbl = new System.Windows.Forms.Label();
            this.MainFrmTitle = new System.Windows.Forms.Label();
            this.leftNavigationPanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ListDataBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel6 = new System.Windows.Forms.Panel();
            this.CodeListBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel5 = new System.Windows.Forms.Panel();
            this.GraphsChartBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel10 = new System.Windows.Forms.Panel();
            this.FaultBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RefriCycleBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RefriSysBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SysStaBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel1 = new System.Windows.Forms.Panel();
            this.topNavigationPanel2 = new System.Windows.Forms.Panel();
#if WPF
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.main2 = new Popup.MainVersion2Control();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.main = new Popup.MainControl();
#endif
            this.diagnnosisBtn = new CommonUnit.ControlUnit.RoundRectControl();
            this.dataBtn = new CommonUnit.ControlUnit.RoundRectControl();
            this.MainFrmStartTime = new System.Windows.Forms.Label();
            this.DiagnosisTtimeLbl = new System.Windows.Forms.Label();
            this.timeLbl = new System.Windows.Forms.Label();
            this.dateLbl = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.saveData = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemItemPanel = new System.Windows.Forms.Panel();
            this.timerDongle = new System.Windows.Forms.Timer(this.components);
            this.load_panel = new System.Windows.Forms.PictureBox();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.MinCBW = new CommonUnit.ControlUnit.CommonButtonW();
            this.CloseCBW = new CommonUnit.ControlUnit.CommonButtonW();
            this.topNavigationPanel1.SuspendLayout();
            this.leftNavigationPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.topNavigationPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.load_panel)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topNavigationPanel1
            // 
            this.topNavigationPanel1.BackColor = System.Drawing.Color.White;
            this.topNavigationPanel1.Controls.Add(this.panel12);
            this.topNavigationPanel1.Controls.Add(this.Advanced_SettingBT);
            this.topNavigationPanel1.Controls.Add(this.Advanced_SettingLbl);
            this.topNavigationPanel1.Controls.Add(this.MainFrmTitle);
            this.topNavigationPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topNavigationPanel1.Location = new System.Drawing.Point(0, 32);
            this.topNavigationPanel1.Name = "topNavigationPanel1";
            this.topNavigationPanel1.Size = new System.Drawing.Size(1366, 33);
            this.topNavigationPanel1.TabIndex = 1;
            // 
            // panel12
            // 
            this.panel12.Image = global::UI.Properties.Resources.AdvancedSetting;
            this.panel12.Location = new System.Drawing.Point(1299, 5);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(48, 24);
            this.panel12.TabIndex = 33;
            this.panel12.Click += new System.EventHandler(this.Advanced_SettingLbl_Click);
            this.panel12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Advanced_SettingBT_MouseDown);
            this.panel12.MouseLeave += new System.EventHandler(this.Advanced_SettingBT_MouseLeave);
            this.panel12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Advanced_SettingBT_MouseMove);
            // 
            // Advanced_SettingBT
            // 
            this.Advanced_SettingBT.BackgroundImage = global::UI.Properties.Resources.Advanced_Setting;
            this.Advanced_SettingBT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Advanced_SettingBT.FlatAppearance.BorderSize = 0;
            this.Advanced_SettingBT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Advanced_SettingBT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Advanced_SettingBT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Advanced_SettingBT.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Advanced_SettingBT.ForeColor = System.Drawing.Color.White;
            this.Advanced_SettingBT.Location = new System.Drawing.Point(1299, 5);
            this.Advanced_SettingBT.Name = "Advanced_SettingBT";
            this.Advanced_SettingBT.Size = new System.Drawing.Size(48, 24);
            this.Advanced_SettingBT.TabIndex = 32;
            this.Advanced_SettingBT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Advanced_SettingBT.UseVisualStyleBackColor = true;
            this.Advanced_SettingBT.Visible = false;
            this.Advanced_SettingBT.Click += new System.EventHandler(this.Advanced_SettingLbl_Click);
            this.Advanced_SettingBT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Advanced_SettingBT_MouseDown);
            this.Advanced_SettingBT.MouseLeave += new System.EventHandler(this.Advanced_SettingBT_MouseLeave);
            this.Advanced_SettingBT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Advanced_SettingBT_MouseMove);
            // 
            // Advanced_SettingLbl
            // 
            this.Advanced_SettingLbl.AutoSize = true;
            this.Advanced_SettingLbl.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Advanced_SettingLbl.Location = new System.Drawing.Point(1163, 9);
            this.Advanced_SettingLbl.Name = "Advanced_SettingLbl";
            this.Advanced_SettingLbl.Size = new System.Drawing.Size(119, 14);
            this.Advanced_SettingLbl.TabIndex = 26;
            this.Advanced_SettingLbl.Text = "Advanced Setting";
            this.Advanced_SettingLbl.Visible = false;
            this.Advanced_SettingLbl.Click += new System.EventHandler(this.Advanced_SettingLbl_Click);
            // 
            // MainFrmTitle
            // 
            this.MainFrmTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainFrmTitle.ForeColor = System.Drawing.Color.FromArgb(28, 127, 225);
            this.MainFrmTitle.Location = new System.Drawing.Point(64, 6);
            this.MainFrmTitle.Name = "MainFrmTitle";
            this.MainFrmTitle.Size = new System.Drawing.Size(85, 21);
            this.MainFrmTitle.TabIndex = 1;
            this.MainFrmTitle.Text = "MONITOR";
            // 
            // leftNavigationPanel
            // 
            this.leftNavigationPanel.BackColor = System.Drawing.SystemColors.Control;
            this.leftNavigationPanel.Controls.Add(this.panel7);
            this.leftNavigationPanel.Controls.Add(this.panel6);
            this.leftNavigationPanel.Controls.Add(this.panel5);
            this.leftNavigationPanel.Controls.Add(this.panel10);
            this.leftNavigationPanel.Controls.Add(this.panel8);
            this.leftNavigationPanel.Controls.Add(this.panel4);
            this.leftNavigationPanel.Controls.Add(this.panel3);
            this.leftNavigationPanel.Controls.Add(this.panel2);
            this.leftNavigationPanel.Controls.Add(this.panel1);
            this.leftNavigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftNavigationPanel.Location = new System.Drawing.Point(0, 65);
            this.leftNavigationPanel.Name = "leftNavigationPanel";
            this.leftNavigationPanel.Size = new System.Drawing.Size(56, 703);
            this.leftNavigationPanel.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel7.Controls.Add(this.ListDataBtn);
            this.panel7.Location = new System.Drawing.Point(0, 477);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(56, 60);
            this.panel7.TabIndex = 60;
            // 
            // ListDataBtn
            // 
            this.ListDataBtn.BackColor = System.Drawing.Color.Transparent;
            this.ListDataBtn.BackgroundImage = global::UI.Properties.Resources.ListData;
            this.ListDataBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListDataBtn.Btnbackimage = global::UI.Properties.Resources.ListData_back_slt;
            this.ListDataBtn.Btndownimage = global::UI.Properties.Resources.ListData_pressed;
            this.ListDataBtn.Btnfrontimage = global::UI.Properties.Resources.ListData_front_slt;
            this.ListDataBtn.Btnleaveimage = global::UI.Properties.Resources.ListData;
            this.ListDataBtn.Btnmoveimage = global::UI.Properties.Resources.ListData_hover;
            this.ListDataBtn.Location = new System.Drawing.Point(4, 6);
            this.ListDataBtn.Name = "ListDataBtn";
            this.ListDataBtn.Size = new System.Drawing.Size(48, 48);
            this.ListDataBtn.TabIndex = 12;
            this.ListDataBtn.Click += new System.EventHandler(this.ListDataBtn_Click_1);
            this.ListDataBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListDataBtn_MouseDown);
            this.ListDataBtn.MouseLeave += new System.EventHandler(this.ListDataBtn_MouseLeave);
            this.ListDataBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListDataBtn_MouseMove);
            this.ListDataBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListDataBtn_MouseUp);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.CodeListBtn);
            this.panel6.Location = new System.Drawing.Point(0, 537);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(56, 60);
            this.panel6.TabIndex = 6;
            // 
            // CodeListBtn
            // 
            this.CodeListBtn.BackColor = System.Drawing.Color.Transparent;
            this.CodeListBtn.BackgroundImage = global::UI.Properties.Resources.CodeList;
            this.CodeListBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CodeListBtn.Btnbackimage = global::UI.Properties.Resources.CodeList_back_slt;
            this.CodeListBtn.Btndownimage = global::UI.Properties.Resources.CodeList_pressed;
            this.CodeListBtn.Btnfrontimage = global::UI.Properties.Resources.CodeList_front_slt;
            this.CodeListBtn.Btnleaveimage = global::UI.Properties.Resources.CodeList;
            this.CodeListBtn.Btnmoveimage = global::UI.Properties.Resources.CodeList_hover;
            this.CodeListBtn.Location = new System.Drawing.Point(4, 5);
            this.CodeListBtn.Name = "CodeListBtn";
            this.CodeListBtn.Size = new System.Drawing.Size(48, 48);
            this.CodeListBtn.TabIndex = 13;
            this.CodeListBtn.Click += new System.EventHandler(this.CodeListBtn_Click_1);
            this.CodeListBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CodeListBtn_MouseDown);
            this.CodeListBtn.MouseLeave += new System.EventHandler(this.CodeListBtn_MouseLeave);
            this.CodeListBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CodeListBtn_MouseMove);
            this.CodeListBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CodeListBtn_MouseUp);
            // 
            // panel5
            // 
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel5.Controls.Add(this.GraphsChartBtn);
            this.panel5.Location = new System.Drawing.Point(0, 281);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(56, 60);
            this.panel5.TabIndex = 6;
            // 
            // GraphsChartBtn
            // 
            this.GraphsChartBtn.BackColor = System.Drawing.Color.Transparent;
            this.GraphsChartBtn.BackgroundImage = global::UI.Properties.Resources.GraphsChart;
            this.GraphsChartBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.GraphsChartBtn.Btnbackimage = global::UI.Properties.Resources.GraphsChart_back_slt;
            this.GraphsChartBtn.Btndownimage = global::UI.Properties.Resources.GraphsChart_pressed;
            this.GraphsChartBtn.Btnfrontimage = global::UI.Properties.Resources.GraphsChart_front_slt;
            this.GraphsChartBtn.Btnleaveimage = global::UI.Properties.Resources.GraphsChart;
            this.GraphsChartBtn.Btnmoveimage = global::UI.Properties.Resources.GraphsChart_hover;
            this.GraphsChartBtn.Location = new System.Drawing.Point(4, 5);
            this.GraphsChartBtn.Name = "GraphsChartBtn";
            this.GraphsChartBtn.Size = new System.Drawing.Size(48, 48);
            this.GraphsChartBtn.TabIndex = 11;
            this.GraphsChartBtn.Click += new System.EventHandler(this.GraphsChartBtn_Click);
            this.GraphsChartBtn.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphsChartBtn_Paint);
            this.GraphsChartBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphsChartBtn_MouseDown);
            this.GraphsChartBtn.MouseLeave += new System.EventHandler(this.GraphsChartBtn_MouseLeave);
            this.GraphsChartBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphsChartBtn_MouseMove);
            this.GraphsChartBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphsChartBtn_MouseUp);
            // 
            // panel10
            // 
            this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel10.Controls.Add(this.FaultBtn);
            this.panel10.Location = new System.Drawing.Point(0, 597);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(56, 60);
            this.panel10.TabIndex = 7;
            // 
            // FaultBtn
            // 
            this.FaultBtn.BackColor = System.Drawing.Color.Transparent;
            this.FaultBtn.BackgroundImage = global::UI.Properties.Resources.troubleshooting;
            this.FaultBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FaultBtn.Btnbackimage = global::UI.Properties.Resources.troubleshooting_back_slt;
            this.FaultBtn.Btndownimage = global::UI.Properties.Resources.troubleshooting_pressed;
            this.FaultBtn.Btnfrontimage = global::UI.Properties.Resources.troubleshooting_front_slt;
            this.FaultBtn.Btnleaveimage = global::UI.Properties.Resources.troubleshooting;
            this.FaultBtn.Btnmoveimage = global::UI.Properties.Resources.troubleshooting_hover;
            this.FaultBtn.Location = new System.Drawing.Point(4, 5);
            this.FaultBtn.Name = "FaultBtn";
            this.FaultBtn.Size = new System.Drawing.Size(48, 48);
            this.FaultBtn.TabIndex = 14;
            this.FaultBtn.Click += new System.EventHandler(this.FaultBtn_Click);
            this.FaultBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FaultBtn_MouseDown);
            this.FaultBtn.MouseLeave += new System.EventHandler(this.FaultBtn_MouseLeave);
            this.FaultBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FaultBtn_MouseMove);
            this.FaultBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FaultBtn_MouseUp);
            // 
            // panel8
            // 
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 665);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(56, 38);
            this.panel8.TabIndex = 6;
            // 
            // panel4
            // 
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel4.Controls.Add(this.RefriCycleBtn);
            this.panel4.Location = new System.Drawing.Point(0, 221);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(56, 60);
            this.panel4.TabIndex = 6;
            // 
            // RefriCycleBtn
            // 
            this.RefriCycleBtn.BackColor = System.Drawing.Color.Transparent;
            this.RefriCycleBtn.BackgroundImage = global::UI.Properties.Resources.Refri_Cycle;
            this.RefriCycleBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefriCycleBtn.Btnbackimage = global::UI.Properties.Resources.Refri_Cycle_back_slt;
            this.RefriCycleBtn.Btndownimage = global::UI.Properties.Resources.Refri_Cycle_pressed;
            this.RefriCycleBtn.Btnfrontimage = global::UI.Properties.Resources.Refri_Cycle_front_slt;
            this.RefriCycleBtn.Btnleaveimage = global::UI.Properties.Resources.Refri_Cycle;
            this.RefriCycleBtn.Btnmoveimage = global::UI.Properties.Resources.Refri_Cycle_hover;
            this.RefriCycleBtn.Location = new System.Drawing.Point(4, 5);
            this.RefriCycleBtn.Name = "RefriCycleBtn";
            this.RefriCycleBtn.Size = new System.Drawing.Size(48, 48);
            this.RefriCycleBtn.TabIndex = 10;
            this.RefriCycleBtn.Click += new System.EventHandler(this.RefriCycleBtn_Click);
            this.RefriCycleBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RefriCycleBtn_MouseDown);
            this.RefriCycleBtn.MouseLeave += new System.EventHandler(this.RefriCycleBtn_MouseLeave);
            this.RefriCycleBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RefriCycleBtn_MouseMove);
            this.RefriCycleBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RefriCycleBtn_MouseUp);
            // 
            // panel3
            // 
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel3.Controls.Add(this.RefriSysBtn);
            this.panel3.Location = new System.Drawing.Point(0, 161);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(56, 60);
            this.panel3.TabIndex = 6;
            // 
            // RefriSysBtn
            // 
            this.RefriSysBtn.BackColor = System.Drawing.Color.Transparent;
            this.RefriSysBtn.BackgroundImage = global::UI.Properties.Resources.Refri_Sys;
            this.RefriSysBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefriSysBtn.Btnbackimage = global::UI.Properties.Resources.Refri_Sys_back_slt;
            this.RefriSysBtn.Btndownimage = global::UI.Properties.Resources.Refri_Sys_Pressed;
            this.RefriSysBtn.Btnfrontimage = global::UI.Properties.Resources.Refri_Sys_front_slt;
            this.RefriSysBtn.Btnleaveimage = global::UI.Properties.Resources.Refri_Sys;
            this.RefriSysBtn.Btnmoveimage = global::UI.Properties.Resources.Refri_Sys_hover;
            this.RefriSysBtn.Location = new System.Drawing.Point(4, 5);
            this.RefriSysBtn.Name = "RefriSysBtn";
            this.RefriSysBtn.Size = new System.Drawing.Size(48, 48);
            this.RefriSysBtn.TabIndex = 9;
            this.RefriSysBtn.Click += new System.EventHandler(this.RefriSysBtn_Click);
            this.RefriSysBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RefriSysBtn_MouseDown);
            this.RefriSysBtn.MouseLeave += new System.EventHandler(this.RefriSysBtn_MouseLeave);
            this.RefriSysBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RefriSysBtn_MouseMove);
            this.RefriSysBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RefriSysBtn_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Controls.Add(this.SysStaBtn);
            this.panel2.Location = new System.Drawing.Point(0, 101);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(56, 60);
            this.panel2.TabIndex = 6;
            // 
            // SysStaBtn
            // 
            this.SysStaBtn.BackColor = System.Drawing.Color.Transparent;
            this.SysStaBtn.BackgroundImage = global::UI.Properties.Resources.System;
            this.SysStaBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SysStaBtn.Btnbackimage = global::UI.Properties.Resources.System_back_slt;
            this.SysStaBtn.Btndownimage = global::UI.Properties.Resources.System_pressed;
            this.SysStaBtn.Btnfrontimage = global::UI.Properties.Resources.System_Front_Slt;
            this.SysStaBtn.Btnleaveimage = global::UI.Properties.Resources.System;
            this.SysStaBtn.Btnmoveimage = global::UI.Properties.Resources.System_hover;
            this.SysStaBtn.Location = new System.Drawing.Point(4, 5);
            this.SysStaBtn.Name = "SysStaBtn";
            this.SysStaBtn.Size = new System.Drawing.Size(48, 48);
            this.SysStaBtn.TabIndex = 8;
            this.SysStaBtn.Click += new System.EventHandler(this.SysStaBtn_Click);
            this.SysStaBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SysStaBtn_MouseDown);
            this.SysStaBtn.MouseLeave += new System.EventHandler(this.SysStaBtn_MouseLeave);
            this.SysStaBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SysStaBtn_MouseMove);
            this.SysStaBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SysStaBtn_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.BackgroundImage = global::UI.Properties.Resources.MonitorPic1;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(56, 56);
            this.panel1.TabIndex = 5;
            // 
            // topNavigationPanel2
            // 
            this.topNavigationPanel2.BackColor = System.Drawing.Color.DodgerBlue;
#if WPF
            this.topNavigationPanel2.Controls.Add(this.elementHost2);
            this.topNavigationPanel2.Controls.Add(this.elementHost1);
#endif
            this.topNavigationPanel2.Controls.Add(this.diagnnosisBtn);
            this.topNavigationPanel2.Controls.Add(this.dataBtn);
            this.topNavigationPanel2.Controls.Add(this.MainFrmStartTime);
            this.topNavigationPanel2.Controls.Add(this.DiagnosisTtimeLbl);
            this.topNavigationPanel2.Controls.Add(this.timeLbl);
            this.topNavigationPanel2.Controls.Add(this.dateLbl);
            this.topNavigationPanel2.Controls.Add(this.panel9);
            this.topNavigationPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.topNavigationPanel2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.topNavigationPanel2.Location = new System.Drawing.Point(56, 65);
            this.topNavigationPanel2.Name = "topNavigationPanel2";
            this.topNavigationPanel2.Size = new System.Drawing.Size(1310, 56);
            this.topNavigationPanel2.TabIndex = 3;
            // 
#if WPF
            // elementHost2
#endif
            // 
#if WPF
            this.elementHost2.Location = new System.Drawing.Point(754, 0);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(254, 0);
            this.elementHost2.TabIndex = 27;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.main2;
#endif
            // 
#if WPF
            // elementHost1
#endif
            // 
#if WPF
            this.elementHost1.Location = new System.Drawing.Point(1015, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(254, 0);
            this.elementHost1.TabIndex = 26;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.main;
#endif
            // 
            // diagnnosisBtn
            // 
            this.diagnnosisBtn.BackColor = System.Drawing.Color.Transparent;
            this.diagnnosisBtn.BackgroundImage = global::UI.Properties.Resources.DiagnosisBtnBak;
            this.diagnnosisBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.diagnnosisBtn.btnFont = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diagnnosisBtn.btnImage = global::UI.Properties.Resources.Diagnosis;
            this.diagnnosisBtn.btnTXT = "Diagnosis";
            this.diagnnosisBtn.ForeColor = System.Drawing.Color.FromArgb(247, 148, 29);
            this.diagnnosisBtn.Location = new System.Drawing.Point(754, 0);
            this.diagnnosisBtn.Margin = new System.Windows.Forms.Padding(0);
            this.diagnnosisBtn.Name = "diagnnosisBtn";
            this.diagnnosisBtn.Size = new System.Drawing.Size(253, 37);
            this.diagnnosisBtn.TabIndex = 25;
            this.diagnnosisBtn.Click += new System.EventHandler(this.diagnnosisBtn_Click);
            this.diagnnosisBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.diagnnosisBtn_MouseDown);
            this.diagnnosisBtn.MouseLeave += new System.EventHandler(this.diagnnosisBtn_MouseLeave);
            this.diagnnosisBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.diagnnosisBtn_MouseMove);
            // 
            // dataBtn
            // 
            this.dataBtn.BackColor = System.Drawing.Color.Transparent;
            this.dataBtn.BackgroundImage = global::UI.Properties.Resources.DiagnosisBtnBak;
            this.dataBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.dataBtn.btnFont = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBtn.btnImage = global::UI.Properties.Resources.DataProcess;
            this.dataBtn.btnTXT = "Data Process";
            this.dataBtn.Location = new System.Drawing.Point(1015, 0);
            this.dataBtn.Margin = new System.Windows.Forms.Padding(0);
            this.dataBtn.Name = "dataBtn";
            this.dataBtn.Size = new System.Drawing.Size(254, 38);
            this.dataBtn.TabIndex = 24;
            this.dataBtn.Click += new System.EventHandler(this.dataBtn_Click);
            this.dataBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataBtn_MouseDown);
            this.dataBtn.MouseLeave += new System.EventHandler(this.dataBtn_MouseLeave);
            this.dataBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataBtn_MouseMove);
            // 
            // MainFrmStartTime
            // 
            this.MainFrmStartTime.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainFrmStartTime.ForeColor = System.Drawing.Color.White;
            this.MainFrmStartTime.Location = new System.Drawing.Point(75, 5);
            this.MainFrmStartTime.Name = "MainFrmStartTime";
            this.MainFrmStartTime.Size = new System.Drawing.Size(90, 19);
            this.MainFrmStartTime.TabIndex = 22;
            this.MainFrmStartTime.Text = "Start Time";
            // 
            // DiagnosisTtimeLbl
            // 
            this.DiagnosisTtimeLbl.BackColor = System.Drawing.Color.Transparent;
            this.DiagnosisTtimeLbl.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DiagnosisTtimeLbl.Location = new System.Drawing.Point(316, 13);
            this.DiagnosisTtimeLbl.Name = "DiagnosisTtimeLbl";
            this.DiagnosisTtimeLbl.Size = new System.Drawing.Size(260, 32);
            this.DiagnosisTtimeLbl.TabIndex = 19;
            this.DiagnosisTtimeLbl.Text = "Diagnosis time";
            this.DiagnosisTtimeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DiagnosisTtimeLbl.Visible = false;
            // 
            // timeLbl
            // 
            this.timeLbl.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeLbl.ForeColor = System.Drawing.Color.White;
            this.timeLbl.Location = new System.Drawing.Point(66, 22);
            this.timeLbl.Name = "timeLbl";
            this.timeLbl.Size = new System.Drawing.Size(137, 32);
            this.timeLbl.TabIndex = 1;
            this.timeLbl.Text = "00:00:00:00";
            // 
            // dateLbl
            // 
            this.dateLbl.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateLbl.ForeColor = System.Drawing.Color.White;
            this.dateLbl.Location = new System.Drawing.Point(203, 30);
            this.dateLbl.Name = "dateLbl";
            this.dateLbl.Size = new System.Drawing.Size(96, 21);
            this.dateLbl.TabIndex = 1;
            this.dateLbl.Text = "02/03/2016";
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::UI.Properties.Resources.startTime;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(63, 56);
            this.panel9.TabIndex = 0;
            // 
            // saveData
            // 
            this.saveData.Image = global::UI.Properties.Resources.touming;
            this.saveData.Name = "saveData";
            this.saveData.Size = new System.Drawing.Size(180, 38);
            this.saveData.Text = "Save Data";
            this.saveData.Click += new System.EventHandler(this.saveData_Click);
            // 
            // exportDataItem
            // 
            this.exportDataItem.Name = "exportDataItem";
            this.exportDataItem.Size = new System.Drawing.Size(180, 38);
            this.exportDataItem.Text = "Export Data";
            this.exportDataItem.Click += new System.EventHandler(this.exportDataItem_Click);
            // 
            // systemItemPanel
            // 
            this.systemItemPanel.BackColor = System.Drawing.Color.Transparent;
            this.systemItemPanel.Location = new System.Drawing.Point(376, 200);
            this.systemItemPanel.Name = "systemItemPanel";
            this.systemItemPanel.Size = new System.Drawing.Size(314, 290);
            this.systemItemPanel.TabIndex = 7;
            this.systemItemPanel.Visible = false;
            this.systemItemPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.systemItemPanel_Paint);
            // 
            // timerDongle
            // 
            this.timerDongle.Enabled = true;
            this.timerDongle.Interval = 5000;
            this.timerDongle.Tick += new System.EventHandler(this.timerDongle_Tick);
            // 
            // load_panel
            // 
            this.load_panel.BackColor = System.Drawing.Color.Transparent;
            this.load_panel.Image = global::UI.Properties.Resources.Monitor_Loading;
            this.load_panel.Location = new System.Drawing.Point(86, 260);
            this.load_panel.Name = "load_panel";
            this.load_panel.Size = new System.Drawing.Size(161, 109);
            this.load_panel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.load_panel.TabIndex = 9;
            this.load_panel.TabStop = false;
            this.load_panel.Visible = false;
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = global::UI.Properties.Resources.UItitleBack;
            this.titlePanel.Controls.Add(this.panel11);
            this.titlePanel.Controls.Add(this.MinCBW);
            this.titlePanel.Controls.Add(this.CloseCBW);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(1366, 32);
            this.titlePanel.TabIndex = 0;
            this.titlePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titlePanel_MouseDown);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Transparent;
            this.panel11.BackgroundImage = global::UI.Properties.Resources.MonitorTitle;
            this.panel11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel11.Location = new System.Drawing.Point(11, 8);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(164, 18);
            this.panel11.TabIndex = 43;
            // 
            // MinCBW
            // 
            this.MinCBW.BackColor = System.Drawing.Color.Transparent;
            this.MinCBW.BackgroundImage = global::UI.Properties.Resources.MinMain;
            this.MinCBW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MinCBW.BlurBackgroundImage = global::UI.Properties.Resources.MinMain;
            this.MinCBW.ClickBackgroundImage = global::UI.Properties.Resources.MinMain_pressed;
            this.MinCBW.FlatAppearance.BorderSize = 0;
            this.MinCBW.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MinCBW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MinCBW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MinCBW.FocusBackgroundImage = global::UI.Properties.Resources.MinMain_hover;
            this.MinCBW.Location = new System.Drawing.Point(1287, 10);
            this.MinCBW.Name = "MinCBW";
            this.MinCBW.Size = new System.Drawing.Size(13, 13);
            this.MinCBW.TabIndex = 41;
            this.MinCBW.UseVisualStyleBackColor = false;
            this.MinCBW.Click += new System.EventHandler(this.MinCBW_Click);
            // 
            // CloseCBW
            // 
            this.CloseCBW.BackColor = System.Drawing.Color.Transparent;
            this.CloseCBW.BackgroundImage = global::UI.Properties.Resources.CloseMain;
            this.CloseCBW.BlurBackgroundImage = global::UI.Properties.Resources.CloseMain;
            this.CloseCBW.ClickBackgroundImage = global::UI.Properties.Resources.CloseMain_pressed;
            this.CloseCBW.FlatAppearance.BorderSize = 0;
            this.CloseCBW.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CloseCBW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CloseCBW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseCBW.FocusBackgroundImage = global::UI.Properties.Resources.CloseMain_hover;
            this.CloseCBW.Location = new System.Drawing.Point(1336, 10);
            this.CloseCBW.Name = "CloseCBW";
            this.CloseCBW.Size = new System.Drawing.Size(13, 13);
            this.CloseCBW.TabIndex = 40;
            this.CloseCBW.UseVisualStyleBackColor = false;
            this.CloseCBW.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.load_panel);
            this.Controls.Add(this.systemItemPanel);
            this.Controls.Add(this.topNavigationPanel2);
            this.Controls.Add(this.leftNavigationPanel);
            this.Controls.Add(this.topNavigationPanel1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Deactivate += new System.EventHandler(this.MainFrm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrm_FormClosed);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.SizeChanged += new System.EventHandler(this.MainFrm_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFrm_KeyDown);
            this.topNavigationPanel1.ResumeLayout(false);
            this.topNavigationPanel1.PerformLayout();
            this.leftNavigationPanel.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.topNavigationPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.load_panel)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Panel topNavigationPanel1;
        private System.Windows.Forms.Panel leftNavigationPanel;
        private System.Windows.Forms.Panel topNavigationPanel2;
        private System.Windows.Forms.Label MainFrmTitle;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label dateLbl;
        private System.Windows.Forms.Label timeLbl;
        private System.Windows.Forms.Label Advanced_SettingLbl;
        private System.Windows.Forms.Panel systemItemPanel;
        private System.Windows.Forms.PictureBox load_panel;
        private System.Windows.Forms.ToolStripMenuItem saveData;
        private System.Windows.Forms.ToolStripMenuItem exportDataItem;
        private System.Windows.Forms.Button Advanced_SettingBT;
        private System.Windows.Forms.Label DiagnosisTtimeLbl;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label MainFrmStartTime;
        private CommonUnit.ControlUnit.CommonButtonW MinCBW;
        private CommonUnit.ControlUnit.CommonButtonW CloseCBW;
        private CommonUnit.ControlUnit.FrmLeftBtnW CodeListBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW FaultBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW ListDataBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW GraphsChartBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW RefriCycleBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW RefriSysBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW SysStaBtn;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Timer timerDongle;
        private System.Windows.Forms.Label panel12;
        private CommonUnit.ControlUnit.RoundRectControl dataBtn;
        private CommonUnit.ControlUnit.RoundRectControl diagnnosisBtn;
#if WPF
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private Popup.MainControl main;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private Popup.MainVersion2Control main2;
#endif
    }
}
