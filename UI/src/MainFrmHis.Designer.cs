namespace UI
{
    partial class MainFrmHis
    {
        private int TimerCurFre;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.MinCBW = new CommonUnit.ControlUnit.CommonButtonW();
            this.CloseCBW = new CommonUnit.ControlUnit.CommonButtonW();
            this.topNavigationPanel1 = new System.Windows.Forms.Panel();
            this.MainFrmHisTitle = new System.Windows.Forms.Label();
            this.Advanced_SettingLbl = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape4 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.leftNavigationPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SysStaBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RefriSysBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RefriCycleBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel5 = new System.Windows.Forms.Panel();
            this.GraphsChartBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ListDataBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel6 = new System.Windows.Forms.Panel();
            this.CodeListBtn = new CommonUnit.ControlUnit.FrmLeftBtnW();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.topNavigationPanel2 = new System.Windows.Forms.Panel();
            this.plypnl = new System.Windows.Forms.Panel();
            this.h_PlayBT1 = new CommonUnit.ControlUnit.H_PlayBT();
            this.MainFrmHisAutoPlay = new System.Windows.Forms.Label();
            this.MainFrmHisStopPlay = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.lblPreFrameNo = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.MainFrmHisPreFrame = new System.Windows.Forms.Label();
            this.lblNextFrameNo = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.MainFrmHisNextFrame = new System.Windows.Forms.Label();
            this.pSearch = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.MainFrmHisDataSelction = new CommonUnit.ControlUnit.ComboBoxW();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.MainFrmHisCondition = new CommonUnit.ControlUnit.ComboBoxW();
            this.MainFrmHisSearchrange = new System.Windows.Forms.TextBox();
            this.btnHistorySearch = new System.Windows.Forms.Button();
            this.MainFrmHisSearching = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.MainFrmHisFrameNo = new System.Windows.Forms.Label();
            this.lblFrameNo = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTotalFrameNo = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.MainFrmHisDateTime = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.sLabAddress = new System.Windows.Forms.Label();
            this.sLabSYS = new System.Windows.Forms.Label();
            this.sLabODU = new System.Windows.Forms.Label();
            this.sLabIDU = new System.Windows.Forms.Label();
            this.sLabMS = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.hisPlayBarCtrl1 = new CommonUnit.ControlUnit.HisPlayBarCtrl();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.systemItemPanel = new System.Windows.Forms.Panel();
            this.load_panel = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timerDongle = new System.Windows.Forms.Timer(this.components);
            this.titlePanel.SuspendLayout();
            this.topNavigationPanel1.SuspendLayout();
            this.panel12.SuspendLayout();
            this.leftNavigationPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.topNavigationPanel2.SuspendLayout();
            this.plypnl.SuspendLayout();
            this.panel14.SuspendLayout();
            this.pSearch.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.load_panel)).BeginInit();
            this.SuspendLayout();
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
            this.CloseCBW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseCBW.FocusBackgroundImage = global::UI.Properties.Resources.CloseMain_hover;
            this.CloseCBW.Location = new System.Drawing.Point(1336, 10);
            this.CloseCBW.Name = "CloseCBW";
            this.CloseCBW.Size = new System.Drawing.Size(13, 13);
            this.CloseCBW.TabIndex = 40;
            this.CloseCBW.UseVisualStyleBackColor = false;
            this.CloseCBW.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // topNavigationPanel1
            // 
            this.topNavigationPanel1.BackColor = System.Drawing.Color.White;
            this.topNavigationPanel1.Controls.Add(this.MainFrmHisTitle);
            this.topNavigationPanel1.Controls.Add(this.Advanced_SettingLbl);
            this.topNavigationPanel1.Controls.Add(this.panel12);
            this.topNavigationPanel1.Controls.Add(this.shapeContainer1);
            this.topNavigationPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.topNavigationPanel1.Location = new System.Drawing.Point(0, 32);
            this.topNavigationPanel1.Name = "topNavigationPanel1";
            this.topNavigationPanel1.Size = new System.Drawing.Size(1366, 33);
            this.topNavigationPanel1.TabIndex = 1;
            // 
            // MainFrmHisTitle
            // 
            this.MainFrmHisTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainFrmHisTitle.ForeColor = System.Drawing.Color.FromArgb(28, 127, 225);
            this.MainFrmHisTitle.Location = new System.Drawing.Point(64, 6);
            this.MainFrmHisTitle.Name = "MainFrmHisTitle";
            this.MainFrmHisTitle.Size = new System.Drawing.Size(200, 21);
            this.MainFrmHisTitle.TabIndex = 1;
            this.MainFrmHisTitle.Text = "HISTORY";
            // 
            // Advanced_SettingLbl
            // 
            this.Advanced_SettingLbl.AutoSize = true;
            this.Advanced_SettingLbl.Location = new System.Drawing.Point(1163, 9);
            this.Advanced_SettingLbl.Name = "Advanced_SettingLbl";
            this.Advanced_SettingLbl.Size = new System.Drawing.Size(119, 14);
            this.Advanced_SettingLbl.TabIndex = 26;
            this.Advanced_SettingLbl.Text = "Advanced Setting";
            this.Advanced_SettingLbl.Visible = false;
            this.Advanced_SettingLbl.Click += new System.EventHandler(this.Advanced_SettingLbl_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label4);
            this.panel12.Location = new System.Drawing.Point(1299, 5);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(48, 24);
            this.panel12.TabIndex = 33;
            this.panel12.Paint += new System.Windows.Forms.PaintEventHandler(this.panel12_Paint);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Image = global::UI.Properties.Resources.Advanced_Setting;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 24);
            this.label4.TabIndex = 0;
            this.label4.Click += new System.EventHandler(this.Advanced_SettingBT_Click);
            this.label4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label4_MouseDown);
            this.label4.MouseLeave += new System.EventHandler(this.label4_MouseLeave);
            this.label4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.shapeContainer1.Location = new System.Drawing.Point(0, 32);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Size = new System.Drawing.Size(1366, 1);
            this.shapeContainer1.TabIndex = 2;
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.lineShape4 });
            // 
            // lineShape4
            // 
            this.lineShape4.Name = "lineShape4";
            this.lineShape4.X1 = 0;
            this.lineShape4.X2 = 1366;
            this.lineShape4.Y1 = 0;
            this.lineShape4.Y2 = 0;
            // 
            // leftNavigationPanel
            // 
            this.leftNavigationPanel.BackColor = System.Drawing.SystemColors.Control;
            this.leftNavigationPanel.Controls.Add(this.panel1);
            this.leftNavigationPanel.Controls.Add(this.panel2);
            this.leftNavigationPanel.Controls.Add(this.panel3);
            this.leftNavigationPanel.Controls.Add(this.panel4);
            this.leftNavigationPanel.Controls.Add(this.panel5);
            this.leftNavigationPanel.Controls.Add(this.panel7);
            this.leftNavigationPanel.Controls.Add(this.panel6);
            this.leftNavigationPanel.Controls.Add(this.panel10);
            this.leftNavigationPanel.Controls.Add(this.panel8);
            this.leftNavigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftNavigationPanel.Location = new System.Drawing.Point(0, 65);
            this.leftNavigationPanel.Name = "leftNavigationPanel";
            this.leftNavigationPanel.Size = new System.Drawing.Size(56, 703);
            this.leftNavigationPanel.TabIndex = 2;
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
            // panel2
            // 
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
            // panel3
            // 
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
            // panel4
            // 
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
            // panel5
            // 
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
            this.GraphsChartBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphsChartBtn_MouseDown);
            this.GraphsChartBtn.MouseLeave += new System.EventHandler(this.GraphsChartBtn_MouseLeave);
            this.GraphsChartBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphsChartBtn_MouseMove);
            this.GraphsChartBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphsChartBtn_MouseUp);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ListDataBtn);
            this.panel7.Location = new System.Drawing.Point(0, 341);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(56, 60);
            this.panel7.TabIndex = 6;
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
            this.ListDataBtn.Location = new System.Drawing.Point(4, 5);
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
            this.panel6.Location = new System.Drawing.Point(0, 401);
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
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 461);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(56, 60);
            this.panel10.TabIndex = 7;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 665);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(56, 38);
            this.panel8.TabIndex = 6;
            // 
            // topNavigationPanel2
            // 
            this.topNavigationPanel2.BackColor = System.Drawing.Color.DodgerBlue;
            this.topNavigationPanel2.Controls.Add(this.plypnl);
            this.topNavigationPanel2.Controls.Add(this.panel14);
            this.topNavigationPanel2.Controls.Add(this.pSearch);
            this.topNavigationPanel2.Controls.Add(this.panel15);
            this.topNavigationPanel2.Controls.Add(this.panel16);
            this.topNavigationPanel2.Controls.Add(this.panel13);
            this.topNavigationPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.topNavigationPanel2.ForeColor = System.Drawing.Color.White;
            this.topNavigationPanel2.Location = new System.Drawing.Point(56, 65);
            this.topNavigationPanel2.Name = "topNavigationPanel2";
            this.topNavigationPanel2.Size = new System.Drawing.Size(1310, 56);
            this.topNavigationPanel2.TabIndex = 3;
            // 
            // plypnl
            // 
            this.plypnl.Controls.Add(this.h_PlayBT1);
            this.plypnl.Controls.Add(this.MainFrmHisAutoPlay);
            this.plypnl.Controls.Add(this.MainFrmHisStopPlay);
            this.plypnl.Location = new System.Drawing.Point(0, 0);
            this.plypnl.Name = "plypnl";
            this.plypnl.Size = new System.Drawing.Size(130, 56);
            this.plypnl.TabIndex = 0;
            // 
            // h_PlayBT1
            // 
            this.h_PlayBT1.BackColor = System.Drawing.Color.Transparent;
            this.h_PlayBT1.BackgroundImage = global::UI.Properties.Resources.Play;
            this.h_PlayBT1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.h_PlayBT1.Enabled = false;
            this.h_PlayBT1.FlatAppearance.BorderSize = 0;
            this.h_PlayBT1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.h_PlayBT1.Location = new System.Drawing.Point(8, 4);
            this.h_PlayBT1.Name = "h_PlayBT1";
            this.h_PlayBT1.Size = new System.Drawing.Size(48, 48);
            this.h_PlayBT1.TabIndex = 0;
            this.h_PlayBT1.UseVisualStyleBackColor = false;
            this.h_PlayBT1.Click += new System.EventHandler(this.h_PlayBT1_Click);
            // 
            // MainFrmHisAutoPlay
            // 
            this.MainFrmHisAutoPlay.Location = new System.Drawing.Point(60, 18);
            this.MainFrmHisAutoPlay.Name = "MainFrmHisAutoPlay";
            this.MainFrmHisAutoPlay.Size = new System.Drawing.Size(68, 20);
            this.MainFrmHisAutoPlay.TabIndex = 1;
            this.MainFrmHisAutoPlay.Text = "Play";
            // 
            // MainFrmHisStopPlay
            // 
            this.MainFrmHisStopPlay.Location = new System.Drawing.Point(60, 18);
            this.MainFrmHisStopPlay.Name = "MainFrmHisStopPlay";
            this.MainFrmHisStopPlay.Size = new System.Drawing.Size(68, 20);
            this.MainFrmHisStopPlay.TabIndex = 2;
            this.MainFrmHisStopPlay.Text = "Pause";
            this.MainFrmHisStopPlay.Visible = false;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.lblPreFrameNo);
            this.panel14.Controls.Add(this.button1);
            this.panel14.Controls.Add(this.MainFrmHisPreFrame);
            this.panel14.Controls.Add(this.lblNextFrameNo);
            this.panel14.Controls.Add(this.button2);
            this.panel14.Controls.Add(this.MainFrmHisNextFrame);
            this.panel14.Location = new System.Drawing.Point(130, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(330, 56);
            this.panel14.TabIndex = 1;
            // 
            // lblPreFrameNo
            // 
            this.lblPreFrameNo.BackgroundImage = global::UI.Properties.Resources.PreFrame2;
            this.lblPreFrameNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblPreFrameNo.Location = new System.Drawing.Point(0, 12);
            this.lblPreFrameNo.Name = "lblPreFrameNo";
            this.lblPreFrameNo.Size = new System.Drawing.Size(32, 32);
            this.lblPreFrameNo.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(34, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 32);
            this.button1.TabIndex = 1;
            this.button1.Text = "<";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button1_MouseMove);
            // 
            // MainFrmHisPreFrame
            // 
            this.MainFrmHisPreFrame.Location = new System.Drawing.Point(70, 18);
            this.MainFrmHisPreFrame.Name = "MainFrmHisPreFrame";
            this.MainFrmHisPreFrame.Size = new System.Drawing.Size(95, 20);
            this.MainFrmHisPreFrame.TabIndex = 2;
            this.MainFrmHisPreFrame.Text = "Previous";
            // 
            // lblNextFrameNo
            // 
            this.lblNextFrameNo.BackgroundImage = global::UI.Properties.Resources.NextFrame2;
            this.lblNextFrameNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblNextFrameNo.Location = new System.Drawing.Point(165, 12);
            this.lblNextFrameNo.Name = "lblNextFrameNo";
            this.lblNextFrameNo.Size = new System.Drawing.Size(32, 32);
            this.lblNextFrameNo.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(199, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(32, 32);
            this.button2.TabIndex = 4;
            this.button2.Text = ">";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button2_MouseDown);
            this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            this.button2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button2_MouseMove);
            // 
            // MainFrmHisNextFrame
            // 
            this.MainFrmHisNextFrame.Location = new System.Drawing.Point(235, 18);
            this.MainFrmHisNextFrame.Name = "MainFrmHisNextFrame";
            this.MainFrmHisNextFrame.Size = new System.Drawing.Size(95, 20);
            this.MainFrmHisNextFrame.TabIndex = 5;
            this.MainFrmHisNextFrame.Text = "Next";
            // 
            // pSearch
            // 
            this.pSearch.Controls.Add(this.label1);
            this.pSearch.Controls.Add(this.panel17);
            this.pSearch.Controls.Add(this.panel18);
            this.pSearch.Controls.Add(this.MainFrmHisSearchrange);
            this.pSearch.Controls.Add(this.btnHistorySearch);
            this.pSearch.Controls.Add(this.MainFrmHisSearching);
            this.pSearch.Location = new System.Drawing.Point(460, 0);
            this.pSearch.Name = "pSearch";
            this.pSearch.Size = new System.Drawing.Size(440, 56);
            this.pSearch.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.White;
            this.panel17.Controls.Add(this.label2);
            this.panel17.Controls.Add(this.MainFrmHisDataSelction);
            this.panel17.Location = new System.Drawing.Point(60, 16);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(190, 24);
            this.panel17.TabIndex = 1;
            this.panel17.Click += new System.EventHandler(this.panel17_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 24);
            this.label2.TabIndex = 0;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            this.label2.TextChanged += new System.EventHandler(this.label2_TextChanged);
            // 
            // MainFrmHisDataSelction
            // 
            this.MainFrmHisDataSelction.Location = new System.Drawing.Point(0, 0);
            this.MainFrmHisDataSelction.Name = "MainFrmHisDataSelction";
            this.MainFrmHisDataSelction.Size = new System.Drawing.Size(190, 24);
            this.MainFrmHisDataSelction.TabIndex = 1;
            this.MainFrmHisDataSelction.Text = "Item";
            this.MainFrmHisDataSelction.SelectedIndexChanged += new System.EventHandler(this.MainFrmHisDataSelction_SelectedIndexChanged);
            this.MainFrmHisDataSelction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainFrmHisDataSelction_KeyPress);
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.Controls.Add(this.label3);
            this.panel18.Controls.Add(this.MainFrmHisCondition);
            this.panel18.Location = new System.Drawing.Point(255, 16);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(50, 24);
            this.panel18.TabIndex = 2;
            this.panel18.Click += new System.EventHandler(this.panel18_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 24);
            this.label3.TabIndex = 0;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            this.label3.TextChanged += new System.EventHandler(this.label3_TextChanged);
            // 
            // MainFrmHisCondition
            // 
            this.MainFrmHisCondition.Location = new System.Drawing.Point(0, 0);
            this.MainFrmHisCondition.Name = "MainFrmHisCondition";
            this.MainFrmHisCondition.Size = new System.Drawing.Size(50, 24);
            this.MainFrmHisCondition.TabIndex = 1;
            this.MainFrmHisCondition.SelectedValueChanged += new System.EventHandler(this.MainFrmHisCondition_SelectedValueChanged);
            // 
            // MainFrmHisSearchrange
            // 
            this.MainFrmHisSearchrange.Location = new System.Drawing.Point(310, 16);
            this.MainFrmHisSearchrange.Name = "MainFrmHisSearchrange";
            this.MainFrmHisSearchrange.Size = new System.Drawing.Size(70, 24);
            this.MainFrmHisSearchrange.TabIndex = 3;
            this.MainFrmHisSearchrange.Text = "Value";
            this.MainFrmHisSearchrange.TextChanged += new System.EventHandler(this.MainFrmHisSearchrange_TextChanged);
            this.MainFrmHisSearchrange.Enter += new System.EventHandler(this.MainFrmHisSearchrange_Enter);
            this.MainFrmHisSearchrange.MouseLeave += new System.EventHandler(this.MainFrmHisSearchrange_MouseLeave);
            // 
            // btnHistorySearch
            // 
            this.btnHistorySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistorySearch.Location = new System.Drawing.Point(385, 14);
            this.btnHistorySearch.Name = "btnHistorySearch";
            this.btnHistorySearch.Size = new System.Drawing.Size(50, 28);
            this.btnHistorySearch.TabIndex = 4;
            this.btnHistorySearch.Text = "Go";
            this.btnHistorySearch.UseVisualStyleBackColor = false;
            this.btnHistorySearch.Click += new System.EventHandler(this.btnHistorySearch_Click);
            // 
            // MainFrmHisSearching
            // 
            this.MainFrmHisSearching.Location = new System.Drawing.Point(60, 40);
            this.MainFrmHisSearching.Name = "MainFrmHisSearching";
            this.MainFrmHisSearching.Size = new System.Drawing.Size(200, 16);
            this.MainFrmHisSearching.TabIndex = 5;
            this.MainFrmHisSearching.Text = "Searching...";
            this.MainFrmHisSearching.Visible = false;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.MainFrmHisFrameNo);
            this.panel15.Controls.Add(this.lblFrameNo);
            this.panel15.Controls.Add(this.label9);
            this.panel15.Controls.Add(this.lblTotalFrameNo);
            this.panel15.Location = new System.Drawing.Point(900, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(150, 56);
            this.panel15.TabIndex = 3;
            // 
            // MainFrmHisFrameNo
            // 
            this.MainFrmHisFrameNo.Location = new System.Drawing.Point(0, 2);
            this.MainFrmHisFrameNo.Name = "MainFrmHisFrameNo";
            this.MainFrmHisFrameNo.Size = new System.Drawing.Size(150, 18);
            this.MainFrmHisFrameNo.TabIndex = 0;
            this.MainFrmHisFrameNo.Text = "Frame No.";
            // 
            // lblFrameNo
            // 
            this.lblFrameNo.Location = new System.Drawing.Point(0, 22);
            this.lblFrameNo.Name = "lblFrameNo";
            this.lblFrameNo.Size = new System.Drawing.Size(70, 30);
            this.lblFrameNo.TabIndex = 1;
            this.lblFrameNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(70, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 30);
            this.label9.TabIndex = 2;
            this.label9.Text = "/";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalFrameNo
            // 
            this.lblTotalFrameNo.Location = new System.Drawing.Point(84, 22);
            this.lblTotalFrameNo.Name = "lblTotalFrameNo";
            this.lblTotalFrameNo.Size = new System.Drawing.Size(66, 30);
            this.lblTotalFrameNo.TabIndex = 3;
            this.lblTotalFrameNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.MainFrmHisDateTime);
            this.panel16.Controls.Add(this.lblTime);
            this.panel16.Location = new System.Drawing.Point(1050, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(180, 56);
            this.panel16.TabIndex = 4;
            // 
            // MainFrmHisDateTime
            // 
            this.MainFrmHisDateTime.Location = new System.Drawing.Point(0, 2);
            this.MainFrmHisDateTime.Name = "MainFrmHisDateTime";
            this.MainFrmHisDateTime.Size = new System.Drawing.Size(180, 18);
            this.MainFrmHisDateTime.TabIndex = 0;
            this.MainFrmHisDateTime.Text = "Date Time";
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(0, 22);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(180, 30);
            this.lblTime.TabIndex = 1;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.sLabAddress);
            this.panel13.Controls.Add(this.sLabSYS);
            this.panel13.Controls.Add(this.sLabODU);
            this.panel13.Controls.Add(this.sLabIDU);
            this.panel13.Controls.Add(this.sLabMS);
            this.panel13.Location = new System.Drawing.Point(1230, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(10, 56);
            this.panel13.TabIndex = 5;
            this.panel13.Visible = false;
            // 
            // sLabAddress
            // 
            this.sLabAddress.Location = new System.Drawing.Point(0, 0);
            this.sLabAddress.Name = "sLabAddress";
            this.sLabAddress.Size = new System.Drawing.Size(10, 10);
            this.sLabAddress.TabIndex = 0;
            // 
            // sLabSYS
            // 
            this.sLabSYS.Location = new System.Drawing.Point(0, 10);
            this.sLabSYS.Name = "sLabSYS";
            this.sLabSYS.Size = new System.Drawing.Size(10, 10);
            this.sLabSYS.TabIndex = 1;
            // 
            // sLabODU
            // 
            this.sLabODU.Location = new System.Drawing.Point(0, 20);
            this.sLabODU.Name = "sLabODU";
            this.sLabODU.Size = new System.Drawing.Size(10, 10);
            this.sLabODU.TabIndex = 2;
            // 
            // sLabIDU
            // 
            this.sLabIDU.Location = new System.Drawing.Point(0, 30);
            this.sLabIDU.Name = "sLabIDU";
            this.sLabIDU.Size = new System.Drawing.Size(10, 10);
            this.sLabIDU.TabIndex = 3;
            // 
            // sLabMS
            // 
            this.sLabMS.Location = new System.Drawing.Point(0, 40);
            this.sLabMS.Name = "sLabMS";
            this.sLabMS.Size = new System.Drawing.Size(10, 10);
            this.sLabMS.TabIndex = 4;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.hScrollBar1);
            this.panel9.Controls.Add(this.hisPlayBarCtrl1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(56, 738);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1310, 30);
            this.panel9.TabIndex = 4;
            // 
            // hisPlayBarCtrl1
            // 
            this.hisPlayBarCtrl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.hisPlayBarCtrl1.Location = new System.Drawing.Point(0, 0);
            this.hisPlayBarCtrl1.Name = "hisPlayBarCtrl1";
            this.hisPlayBarCtrl1.Size = new System.Drawing.Size(1310, 12);
            this.hisPlayBarCtrl1.TabIndex = 0;
            this.hisPlayBarCtrl1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hisPlayBarCtrl1_Scroll);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 12);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1310, 18);
            this.hScrollBar1.TabIndex = 1;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll_1);
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged_1);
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
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timerDongle
            // 
            this.timerDongle.Enabled = true;
            this.timerDongle.Interval = 5000;
            this.timerDongle.Tick += new System.EventHandler(this.timerDongle_Tick);
            // 
            // MainFrmHis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.load_panel);
            this.Controls.Add(this.systemItemPanel);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.topNavigationPanel2);
            this.Controls.Add(this.leftNavigationPanel);
            this.Controls.Add(this.topNavigationPanel1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainFrmHis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainFrmHis";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrm_FormClosed);
            this.Load += new System.EventHandler(this.MainFrmHis_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFrmHis_KeyDown);
            this.titlePanel.ResumeLayout(false);
            this.topNavigationPanel1.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.leftNavigationPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.topNavigationPanel2.ResumeLayout(false);
            this.plypnl.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.pSearch.ResumeLayout(false);
            this.pSearch.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.load_panel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    public delegate void ShowDateThreadWork();

    public delegate void CrossThreadControl();
}
