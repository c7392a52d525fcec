/*
 * Shows live system status as a single, borderless form. It has a system summary bar on top, a
 * command panel on the right, and a scroll panel holding one row of outdoor-unit controls above a
 * wrapped grid of indoor-unit controls, all built from the configuration tree. Load lays out the
 * docked panels, builds the unit controls, applies language text, sets the shared play flag and
 * starts a one-second timer. Each tick takes the newest queue frame, skips it if it is the same
 * object as last time, clones it and pushes converted values to the controls by address.
 * WM_COPYDATA messages drive selection, enabling and prompts on the command panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using Model.Entity;
using Model.Enum;
using Model.Struct;
using UI.Business;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 系统状态视图
    /// </summary>
    public partial class M_SystemStatusFrm : Form
    {
        /// <summary>
        /// DefWndProc handles only this message number itself and passes every other message to the
        /// base class.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Reused by GetWindow until the form is disposed.
        /// </summary>
        private static M_SystemStatusFrm instance;

        public static M_SystemStatusFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_SystemStatusFrm();
            }
            return instance;
        }

        public FrmLeftBtnW SysStaBtn { get; set; }
        public FrmLeftBtnW RefriSysBtn { get; set; }
        public FrmLeftBtnW RefriCycleBtn { get; set; }
        public FrmLeftBtnW GraphsChartBtn { get; set; }
        public FrmLeftBtnW CodeListBtn { get; set; }
        public FrmLeftBtnW ListDataBtn { get; set; }
        public FrmLeftBtnW FaultBtn { get; set; }

        /// <summary>
        /// Built by the field initializer, so the constructor can assign Operate as soon as
        /// InitializeComponent has added it to panel1.
        /// </summary>
        public ControlCommandsUnit controlCommandsUnit1 { get; } = new ControlCommandsUnit();

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private TitleW titleW1;
        private SystemSystemW systemSystemW1;
        private AutoScrollPanel autoScrollPanel1;
        private Timer timer1;

        //室外机、室内机控件，按地址
        private Dictionary<int, SystemOutDoorW> dicOutDoor = new Dictionary<int, SystemOutDoorW>();
        /// <summary>
        /// Both maps are keyed by configuration address. ShowFrame and the selection messages find
        /// controls only through them.
        /// </summary>
        private Dictionary<int, SystemInDoorW> dicInDoor = new Dictionary<int, SystemInDoorW>();
        //上次显示的队列帧，及其换算后的副本(设定温度、风速文字)
        private Dictionary<string, object> dicLast = null;
        /// <summary>
        /// dicLast is compared by reference only, so a new dictionary object is redrawn even when
        /// its values match. dicShow is also read by DefWndProc when flag 3 arrives.
        /// </summary>
        private Dictionary<string, object> dicShow = null;

        public M_SystemStatusFrm()
        {
            // The command panel's operations are sent to clsMonitor.subOperate, which is set right
            // after InitializeComponent creates the panel layout.
            InitializeComponent();
            //控制面板的命令交给监测线程下发
            this.controlCommandsUnit1.Operate = clsMonitor.subOperate;
        }

        private void M_SystemStatusFrm_Load(object sender, EventArgs e)
        {
            //先按停靠排好面板，室内机按面板宽度换行
            this.PerformLayout();
            // isHistory is false for the live view. The maps filled here are what ShowFrame later
            // uses to reach each control.
            CreateUnits(this.autoScrollPanel1, this.dicOutDoor, this.dicInDoor, false);
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("系统状态图语言初始化异常", ex);
            }
            // Set only after the controls exist; FormClosed clears it.
            PubParameterUnit.H_isSysStaChartPlay = true;
            // Draws once immediately instead of waiting for the first one-second tick.
            this.RefreshData();
            this.timer1.Start();
        }

        /// <summary>
        /// 按配置树建室外机与室内机控件：第一行室外机，下面室内机按面板宽度换行(历史视图也用)
        /// </summary>
        internal static void CreateUnits(AutoScrollPanel autoScrollPanel1, Dictionary<int, SystemOutDoorW> dicOutDoor, Dictionary<int, SystemInDoorW> dicInDoor, bool isHistory)
        {
            List<ConfigTree> oduList = MonitorBusiness.GetConfigTreeList("ODU");
            List<ConfigTree> iduList = MonitorBusiness.GetConfigTreeList("IDU");
            // x is the left edge of the next outdoor unit on the row at y = 10, with a 10-pixel
            // gap between units. For example, two units 200 wide sit at x = 10 and x = 220.
            int x = 10;
            if (oduList != null)
            {
                foreach (ConfigTree configTree in oduList)
                {
                    // Each control gets the node text and address of its configuration entry.
                    SystemOutDoorW outDoorW = new SystemOutDoorW(configTree.Node1Text, configTree.address.ToString());
                    outDoorW.Tag = "systemOutDoorW";
                    outDoorW.Location = new Point(x, 10);
                    autoScrollPanel1.Controls.Add(outDoorW);
                    // If two entries share an address, only the last control stays in the map, but
                    // both remain in the panel.
                    dicOutDoor[configTree.address] = outDoorW;
                    x += outDoorW.Width + 10;
                }
            }
            if (iduList != null)
            {
                //室内机背景图(运行、停机、离线，各有选中图)，都以 0 为缺省键
                Dictionary<int, Bitmap> listOn = new Dictionary<int, Bitmap> { { 0, Properties.Resources.SysInDoorOn } };
                Dictionary<int, Bitmap> listClick = new Dictionary<int, Bitmap> { { 0, Properties.Resources.SysInDoorClick } };
                Dictionary<int, Bitmap> listOff = new Dictionary<int, Bitmap> { { 0, Properties.Resources.SysInDoorOff } };
                Dictionary<int, Bitmap> listOffClick = new Dictionary<int, Bitmap> { { 0, Properties.Resources.SysInDoorOffClick } };
                Dictionary<int, Bitmap> listOffLine = new Dictionary<int, Bitmap> { { 0, Properties.Resources.SysInDoorOffLine } };
                Dictionary<int, Bitmap> listOffLineClick = new Dictionary<int, Bitmap> { { 0, Properties.Resources.SysInDoorOffLineClick } };
                // i is the running index of the indoor unit and sets its grid cell.
                int i = 0;
                foreach (ConfigTree configTree in iduList)
                {
                    // Every indoor control shares the same six bitmap dictionaries.
                    SystemInDoorW inDoorW = new SystemInDoorW(listOn, listClick, listOff, listOffClick, listOffLine, listOffLineClick,
                        configTree.InDoorEnum, isHistory, configTree.address.ToString(), PubMethodUnit.p_funGetIDUHpKBtuByUnit(configTree.HPint).ToString());
                    inDoorW.Address = configTree.address.ToString();
                    inDoorW.Tag = "systemInDoorW";
                    inDoorW.BorderStyle = BorderStyle.FixedSingle;
                    //加入面板后按缩放后的大小排列
                    autoScrollPanel1.Controls.Add(inDoorW);
                    // The column count uses the control's size after it joins the panel, and
                    // Math.Max keeps at least one column when the panel is narrower than a unit.
                    // For example, a client width of 1090 with a unit width of 170 gives (1090 −
                    // 10) / 180 = 6 columns.
                    int columns = Math.Max(1, (autoScrollPanel1.ClientSize.Width - 10) / (inDoorW.Width + 10));
                    // Rows start at y = 126, below the outdoor row. With 6 columns and a unit
                    // height of 100, the unit at i = 7 goes to column 1, row 1: x = 10 + 180 =
                    // 190, y = 126 + 110 = 236.
                    inDoorW.Location = new Point(10 + (i % columns) * (inDoorW.Width + 10), 126 + (i / columns) * (inDoorW.Height + 10));
                    // As with outdoor units, a repeated address replaces the map entry.
                    dicInDoor[configTree.address] = inDoorW;
                    i++;
                }
            }
        }

        /// <summary>
        /// 显示 UI 队列中最新的一帧；与上次相同时不刷新
        /// </summary>
        private void RefreshData()
        {
            Dictionary<string, object> dicData = (Dictionary<string, object>)PubMethodUnit.GetUIDataQueue(E_Queue.NewestData);
            // A null frame, or the same dictionary object returned again, means nothing new, so
            // the tick does nothing.
            if (dicData == null || dicData == this.dicLast)
                return;
            // Recorded before drawing, so a frame whose drawing throws is not retried on later
            // ticks.
            this.dicLast = dicData;
            try
            {
                //队列中的帧其它视图也要用，换算在副本上做
                this.dicShow = (Dictionary<string, object>)PubMethodUnit.Clone(dicData);
                // dicShow is replaced before drawing. If drawing throws, the exception is logged
                // and dicShow still holds the new copy for flag 3.
                ShowFrame(this.dicShow, this.systemSystemW1, this.dicOutDoor, this.dicInDoor);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("系统状态图显示异常", ex);
            }
        }

        /// <summary>
        /// 把一帧的副本显示到系统、室外机、室内机控件上(历史视图也用)：内机的设定温度和风速换算成显示文字
        /// </summary>
        internal static void ShowFrame(Dictionary<string, object> dicShow, SystemSystemW systemSystemW1, Dictionary<int, SystemOutDoorW> dicOutDoor, Dictionary<int, SystemInDoorW> dicInDoor)
        {
            // The frame must hold "SYSTEM", "ODU" and "IDU" lists. Only the first system entry is
            // shown, and an empty list leaves the summary bar as it was.
            List<SystemEntity> systemEntityList = (List<SystemEntity>)dicShow["SYSTEM"];
            if (systemEntityList.Count > 0)
                systemSystemW1.SetValues(systemEntityList[0]);
            foreach (OutDoorEntity outDoorEntity in (List<OutDoorEntity>)dicShow["ODU"])
            {
                // Units in the frame with no control built at load are skipped.
                if (dicOutDoor.ContainsKey(outDoorEntity.Address))
                    dicOutDoor[outDoorEntity.Address].SetValues(outDoorEntity);
            }
            foreach (InDoorEntity inDoorEntity in (List<InDoorEntity>)dicShow["IDU"])
            {
                // The entities are changed in place, which is why the caller passes a copy. After
                // these lines, WSP holds display text instead of the raw value.
                inDoorEntity.SetTemperature = MonitorBusiness.SettingTempByModel(inDoorEntity.DSPRT, inDoorEntity.DSPHT, inDoorEntity.RunModel);
                inDoorEntity.WSP = MonitorBusiness.GetWSPStr(inDoorEntity.WSP);
                if (dicInDoor.ContainsKey(inDoorEntity.Address))
                    dicInDoor[inDoorEntity.Address].SetValues(inDoorEntity);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// 室内机与 clsMonitor 经 PublicAPI 发来的消息：0 单独选中的地址，1 没有单独选中，
        /// 2 取消全选，3 设定温度随选中内机变化，5/6 禁止/允许点选内机，7/8 打开/关闭提示
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg != WM_COPYDATA)
            {
                base.DefWndProc(ref m);
                return;
            }
            // lpData carries the text part of the message and WParam carries the command flag.
            COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
            string strmsg = cds.lpData;
            int flag = (int)m.WParam;
            // Flag 4, and any value not listed here, is consumed without effect and never reaches
            // the base handler.
            if (flag == 0)
            {
                this.controlCommandsUnit1.SelectAddress = strmsg;
            }
            else if (flag == 1)
            {
                this.controlCommandsUnit1.SelectAddress = "--";
            }
            else if (flag == 2)
            {
                this.controlCommandsUnit1.SelectAll = false;
            }
            else if (flag == 3)
            {
                //取第一台选中内机的设定温度
                if (PubParameterUnit.G_SelectSystemInDoorList.Count > 0 && this.dicShow != null)
                {
                    // The first pair in the selection's enumeration is used, and its Key is
                    // compared with each entity address as text.
                    string address = PubParameterUnit.G_SelectSystemInDoorList.First().Key;
                    foreach (InDoorEntity inDoorEntity in (List<InDoorEntity>)this.dicShow["IDU"])
                    {
                        // The value comes from dicShow, so it is the set temperature already
                        // converted by ShowFrame. It is shown once for each entity with that
                        // address.
                        if (inDoorEntity.Address.ToString() == address)
                            this.controlCommandsUnit1.ShowSetTemp(inDoorEntity.SetTemperature);
                    }
                }
            }
            else if (flag == 5 || flag == 6)
            {
                foreach (SystemInDoorW inDoorW in this.dicInDoor.Values)
                    inDoorW.Enabled = (flag == 6);
            }
            else if (flag == 7)
            {
                this.controlCommandsUnit1.Prompt = strmsg;
            }
            else if (flag == 8)
            {
                this.controlCommandsUnit1.Prompt = "";
            }
        }

        /// <summary>
        /// 全选：选中或取消全部室内机，全选时禁止单独点选
        /// </summary>
        private void controlCommandsUnit1_SelectAllClick(object sender, EventArgs e)
        {
            // Reads the command panel's select-all state after the click and applies it to every
            // indoor control.
            bool check = this.controlCommandsUnit1.SelectAll;
            foreach (SystemInDoorW inDoorW in this.dicInDoor.Values)
                inDoorW.ClickAll(check);
            // PublicAPI is told whether individual selection is now blocked (select all) or
            // allowed again.
            if (check)
                PublicAPI.SystemSelectAllUnEnabled();
            else
                PublicAPI.SystemSelectAllEnabled();
        }

        /// <summary>
        /// 本视图为当前子窗体：本按钮显示选中图，其它已打开视图的按钮显示背景图
        /// </summary>
        private void M_SystemStatusFrm_Activated(object sender, EventArgs e)
        {
            PubParameterUnit.G_CurMdiChildName = this.Name;
            // Only views whose play flag is set get their button reset to the background image, so
            // closed views keep their leave image.
            if (PubParameterUnit.H_isRefSysChartPlay)
                RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
            if (PubParameterUnit.H_isRefCycChartPlay)
                RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
            if (PubParameterUnit.H_isGraphsChartPlay)
                GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnbackimage;
            if (PubParameterUnit.H_isListChartPlay)
                ListDataBtn.BackgroundImage = ListDataBtn.Btnbackimage;
            if (PubParameterUnit.H_isCodeChartPlay)
                CodeListBtn.BackgroundImage = CodeListBtn.Btnbackimage;
            if (PubParameterUnit.H_isFaultChartPlay)
                FaultBtn.BackgroundImage = FaultBtn.Btnbackimage;
            // The button is set after the others, so this view's button always ends up showing the
            // front image.
            SysStaBtn.BackgroundImage = SysStaBtn.Btnfrontimage;
        }

        private void M_SystemStatusFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopped first so no tick draws while the form is closing.
            this.timer1.Stop();
            PubParameterUnit.H_isSysStaChartPlay = false;
            //选中列表里是本窗体的内机控件，关闭后不再有效
            PubParameterUnit.G_SelectSystemInDoorList.Clear();
            // Shows the leave image because the view is no longer open.
            SysStaBtn.BackgroundImage = SysStaBtn.Btnleaveimage;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks panel1's children in reverse of the order they were added. systemSystemW1
        /// takes the top, controlCommandsUnit1 takes the right edge below it, and autoScrollPanel1
        /// fills the rest. That remaining width is what CreateUnits uses to wrap indoor units.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.titleW1 = new CommonUnit.ControlUnit.TitleW();
            this.systemSystemW1 = new CommonUnit.ControlUnit.SystemSystemW();
            this.autoScrollPanel1 = new CommonUnit.ControlUnit.AutoScrollPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleW1
            // 
            this.titleW1.Name = "titleW1";
            this.titleW1.Tag = "titleW";
            this.titleW1.Text = "titleW1";
            // 
            // systemSystemW1
            // 
            this.systemSystemW1.Dock = System.Windows.Forms.DockStyle.Top;
            this.systemSystemW1.Name = "systemSystemW1";
            this.systemSystemW1.Tag = "systemSystemW";
            // 
            // controlCommandsUnit1
            // 
            this.controlCommandsUnit1.Dock = System.Windows.Forms.DockStyle.Right;
            this.controlCommandsUnit1.Name = "controlCommandsUnit1";
            this.controlCommandsUnit1.Tag = "controlCommandsUnit";
            this.controlCommandsUnit1.SelectAllClick += new System.EventHandler(this.controlCommandsUnit1_SelectAllClick);
            // 
            // autoScrollPanel1
            // 
            this.autoScrollPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoScrollPanel1.Name = "autoScrollPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.autoScrollPanel1);
            this.panel1.Controls.Add(this.controlCommandsUnit1);
            this.panel1.Controls.Add(this.systemSystemW1);
            this.panel1.Controls.Add(this.titleW1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // M_SystemStatusFrm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "M_SystemStatusFrm";
            this.Text = "M_SystemStatusFrm";
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Activated += new System.EventHandler(this.M_SystemStatusFrm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.M_SystemStatusFrm_FormClosed);
            this.Load += new System.EventHandler(this.M_SystemStatusFrm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
