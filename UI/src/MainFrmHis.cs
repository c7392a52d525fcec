/*
 * Drives the history-playback main window, handling startup, commands sent from other windows, and
 * the overlay panels shown over the work area. Load runs once, then sets up language, fonts,
 * controls and the search lists. WM_COPYDATA messages are routed by their wParam value to the
 * overlays, the Graphs chart, the code-list child form or the play button. The loading picture and
 * the system-selection panel share one rectangle of the work area, so the show and hide helpers
 * keep at most one of them visible. Each history screen field holds one child form, and that form
 * is rebuilt once it has been disposed.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BLL;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using Model.Entity;
using Model.Enum;
using Model.Struct;
using UI.Business;
using UI.HistoryFolder;
using UI.MonitorFolder;
using DAL;
using LogUnit = CommonUnit.LogUnit;

namespace UI
{
    public partial class MainFrmHis : Form
    {
        private AutoSizeFormClass asc = new AutoSizeFormClass();
        /// <summary>
        /// Filled in Load from the M_ListDataFrm language table, holding only entries whose key
        /// contains "label103", keyed by the text after the first underscore.
        /// </summary>
        private Hashtable dicOutRunModel = new Hashtable();
        /// <summary>
        /// Standard Win32 message number for WM_COPYDATA, which DefWndProc intercepts.
        /// </summary>
        const Int32 WM_COPYDATA = 0x004A;
        private bool IsButtonUSE = false;
        //主画面的宽度
        private int thisFrmW = 0;
        //主画面的长度
        private int thisFrmH = 0;
        //系统状态画面
        H_SystemStatusFrm systemStatusFrm = null;
        //冷媒系统画面
        H_RefriSystemFrm refriSystemFrm = null;
        //冷媒循环画面
        H_RefriCycleFrm refriCycleFrm = null;
        //Graphs图表画面
        H_GraphsChartFrm GraphsFrm = null;
        //用于打表画面
        H_ListDataFrm ListDataFrm = null;
        //面板code单画面
        M_CodeListFrm frmCodeList = null;
       
        /// <summary>
        /// 播放标志位
        /// </summary>
        private bool boolPlayStart = false;
        private bool isTimer = true;
        private bool btpic1 = false;
        private bool btpic2 = false;
        private System.Windows.Forms.PictureBox load_panel;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel topNavigationPanel2;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel leftNavigationPanel;
        private System.Windows.Forms.Label Advanced_SettingLbl;
        private System.Windows.Forms.Label MainFrmHisTitle;
        private System.Windows.Forms.Panel topNavigationPanel1;
        private System.Windows.Forms.Panel systemItemPanel;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel6;
        private CommonUnit.ControlUnit.H_PlayBT h_PlayBT1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private CommonUnit.ControlUnit.HisPlayBarCtrl hisPlayBarCtrl1;
        private System.Windows.Forms.Panel plypnl;
        private System.Windows.Forms.Label MainFrmHisPreFrame;
        private System.Windows.Forms.Label MainFrmHisNextFrame;
        private System.Windows.Forms.Label MainFrmHisStopPlay;
        private System.Windows.Forms.Label MainFrmHisAutoPlay;
        private CommonUnit.ControlUnit.CommonButtonW CloseCBW;
        private CommonUnit.ControlUnit.CommonButtonW MinCBW;
        private CommonUnit.ControlUnit.FrmLeftBtnW SysStaBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW RefriSysBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW RefriCycleBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW GraphsChartBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW ListDataBtn;
        private CommonUnit.ControlUnit.FrmLeftBtnW CodeListBtn;
        private System.Windows.Forms.Label MainFrmHisDateTime;
        private System.Windows.Forms.Label MainFrmHisFrameNo;
        private System.Windows.Forms.Label lblFrameNo;
        private System.Windows.Forms.Label lblTotalFrameNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnHistorySearch;
        private System.Windows.Forms.TextBox MainFrmHisSearchrange;
        private System.Windows.Forms.Label MainFrmHisSearching;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label sLabAddress;
        private System.Windows.Forms.Label sLabMS;
        private System.Windows.Forms.Label sLabIDU;
        private System.Windows.Forms.Label sLabODU;
        private System.Windows.Forms.Label sLabSYS;
        private System.Windows.Forms.Label label1;
        private CommonUnit.ControlUnit.ComboBoxW MainFrmHisCondition;
        private CommonUnit.ControlUnit.ComboBoxW MainFrmHisDataSelction;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Timer timerDongle;
        private System.Windows.Forms.Panel pSearch;
        private System.Windows.Forms.Label lblPreFrameNo;
        private System.Windows.Forms.Label lblNextFrameNo;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both search fields below start at -1 rather than 0.
        /// </summary>
        private Int32 intSelectionNo = -1;

        private Int32 intSearchNum = -1;
        /// <summary>
        /// Created with no columns; funGetDataRow only works on a table that already has Show_par,
        /// Entity_par, Unit_par and Sysitem_par columns.
        /// </summary>
        DataTable dtFrameNo = new DataTable();
        private bool boolSearchUpdate = false;       
        /// <summary>
        /// 函数的实例对像
        /// </summary>
        private int delegateFN = 0;

        /// <summary>
        /// 检索条件实例对像
        /// </summary>
        private HisSearchConditionFrm hisSearchInfo = null;


        /// <summary>
        /// DB 中的总记录数
        /// </summary>
        private int DBrecNum = 0;

        /// <summary>
        /// These three strings start empty; none of the code here assigns them.
        /// </summary>
        private string MainFrmHisDataSelction1 = "";
        private string MainFrmHisCondition1 = "";
        private string MainFrmHisSearchrange1 = "";
        bool chartA = false;
        bool chartB = false;
        bool chartAB = false;
        bool SysStaBtnMouseDown = false;
        bool RefriSysBtnMouseDown = false;
        bool RefriCycleBtnMouseDown = false;
        bool GraphsChartBtnMouseDown = false;
        bool ListDataBtnMouseDown = false;
        bool CodeListBtnMouseDown = false;
        string LanguageText = "";

        /// <summary>
        /// InitializeComponent must run first because HideLoadPanel and the handle read below use
        /// controls and the window it creates.
        /// </summary>
        public MainFrmHis()
        {
            InitializeComponent();
            // This property is static, so it turns off the cross-thread check for every control in
            // the process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            HideLoadPanel();
            // Reading Handle here creates the native window before the form is shown, and the
            // value is stored in a shared field as an int.
            PublicAPI.MainFrmHandle = (int)this.Handle;//主窗体的句柄
        }

        /// <summary>
        /// SetWindowPos is used in Load with -1 as the insert-after value, which puts the window in
        /// the topmost band.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", EntryPoint = "RegisterHostKey", SetLastError = true)]
        public static extern bool RegisterHostKey(IntPtr hWnd, uint id, KeyModifiters fsModifiers, Keys vk);
        [DllImport("user32.dll", EntryPoint = "UnRegisterHostKey", SetLastError = true)]
        public static extern bool UnRegisterHostKey(IntPtr hWnd, int id);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture", CharSet = CharSet.Unicode)]
        public static extern bool ReleaseCapture();

        private bool loaded = false;

        /// <summary>
        /// Most of the setup below is done only on the first Load. A language failure ends the
        /// process, so nothing after the try block runs with missing translations.
        /// </summary>
        private void MainFrmHis_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the handle is recreated (ShowInTaskbar set after Show in
            // LoadFrm): run it once, or the run-mode table and the search lists are filled twice.
            if (loaded) return;
            loaded = true;
            PubParameterUnit.P_HistoryMainForm = true;
            // Flags 0x0002 and 0x0001 tell SetWindowPos to ignore the position and size arguments,
            // so only the z-order changes.
            SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 0x0002 | 0x0001);
            // Records the size after the designer layout, before any later resizing.
            thisFrmW = this.Width;
            thisFrmH = this.Height;
            //语言设定
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, true);
                Hashtable table = LanguageUnit.SetInitLanguageByWPF("M_ListDataFrm", false);
                // Hashtable.Add throws on a duplicate key, and a matching key with no underscore
                // makes Split('_')[1] throw. Neither of these is a LanguageException, so they
                // escape this catch.
                foreach (DictionaryEntry entry in table)
                {
                    // For example, a key of "label103_2" is stored under "2".
                    if (entry.Key.ToString().Contains("label103"))
                        dicOutRunModel.Add(entry.Key.ToString().Split('_')[1], entry.Value);
                }
            }
            catch (LanguageException)
            {
                // Shows the message for language error "6001" and then exits with code 0.
                PubMethodUnit.ShowMessageBox(E_MessageBox.SHOW_ERROR, LanguageUnit.GetLanguageErrorMessage("6001"));
                Environment.Exit(0);
            }
            // Runs after the language setup, so each control keeps the font family chosen there
            // and only the size is replaced.
            SetFontSize();
            WinFrmInit();
            SearchComboxInit(PubParameterUnit.G_dicSystemAddress);
            // These copies are taken after SetInitLanguage, so they hold the localized captions.
            LanguageText = MainFrmHisSearchrange.Text;
            label2.Text = MainFrmHisDataSelction.Text;
            label3.Text = MainFrmHisCondition.Text;
            boolSearchUpdate = false;
            // Publishes the localized "searching" caption through a shared parameter so other code
            // can show it.
            PubParameterUnit.G_SearchWaitingInfo = MainFrmHisSearching.Text;
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together make this form
            // paint through a double buffer.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            clsHPToTon.subInitTonPar();
            lblNextFrameNo.BackgroundImage  = Properties.Resources.NextFrame2;
            lblPreFrameNo.BackgroundImage = Properties.Resources.PreFrame2;
        }
        /// <summary>
        /// Replaces each listed label's font with a new Font of the same family at a fixed point
        /// size: 12 for the title, time and total count, 16 for the frame number and searching
        /// text, and 9 for the others.
        /// </summary>
        private void SetFontSize()
        {
            MainFrmHisTitle.Font = new System.Drawing.Font(MainFrmHisTitle.Font.Name, 12);
            MainFrmHisAutoPlay.Font = new System.Drawing.Font(MainFrmHisAutoPlay.Font.Name, 9);
            MainFrmHisPreFrame.Font = new System.Drawing.Font(MainFrmHisPreFrame.Font.Name, 9);
            MainFrmHisNextFrame.Font = new System.Drawing.Font(MainFrmHisNextFrame.Font.Name, 9);
            MainFrmHisStopPlay.Font = new System.Drawing.Font(MainFrmHisStopPlay.Font.Name, 9);
            MainFrmHisFrameNo.Font = new System.Drawing.Font(MainFrmHisFrameNo.Font.Name, 9);
            MainFrmHisDateTime.Font = new System.Drawing.Font(MainFrmHisDateTime.Font.Name, 9);
                lblTime.Font = new System.Drawing.Font(lblTime.Font.Name, 12);
            lblTotalFrameNo.Font = new System.Drawing.Font(lblTotalFrameNo.Font.Name, 12);
            lblFrameNo.Font = new System.Drawing.Font(lblFrameNo.Font.Name, 16);
            MainFrmHisSearching.Font = new System.Drawing.Font(MainFrmHisSearching.Font.Name, 16);
        }
        /// <summary>
        /// Handles every WM_COPYDATA here and returns early, including unrecognised wParam values,
        /// so base.DefWndProc never sees that message; all other messages fall through to the base.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            //处理消息
            switch (m.Msg)
            {
                //自定义消息
                case WM_COPYDATA:

                    //获取COPYDATASTRUCT类型的数据
                    COPYDATASTRUCT cds = new COPYDATASTRUCT();
                    Type t = cds.GetType();
                    // GetLParam marshals the block that LParam points to into the COPYDATASTRUCT,
                    // and its lpData field then holds the sent string.
                    cds = (COPYDATASTRUCT)m.GetLParam(t);
                    //获取实际字符串
                    string strMsg = cds.lpData;
                    // A wParam of 0 passes the string on as a comma-separated list of systems, and
                    // 1 only removes both overlays.
                    if ((int)m.WParam == 0)
                        ShowSystemItemsPanel(strMsg);
                    else if ((int)m.WParam == 1)
                        HideLoadPanel();
                    //Button name is Graphs
                    else if ((int)m.WParam == 60)
                    {
                        // Ignored when the Graphs form has never been opened or has been closed.
                        if (GraphsFrm != null && !GraphsFrm.IsDisposed)
                        {
                            GraphsFrm.SetChartActive();
                        }
                    }
                    //Button name is CodeList
                    else if ((int)m.WParam == 50)
                    {
                        // Builds the code-list form as an MDI child of this window and gives it
                        // this form's left navigation buttons before showing it.
                        if (frmCodeList == null || frmCodeList.IsDisposed)
                        {
                            frmCodeList = M_CodeListFrm.GetWindow();
                            frmCodeList.MdiParent = this;
                            frmCodeList.SysStaBtn = SysStaBtn;
                            frmCodeList.RefriSysBtn = RefriSysBtn;
                            frmCodeList.RefriCycleBtn = RefriCycleBtn;
                            frmCodeList.GraphsChartBtn = GraphsChartBtn;
                            frmCodeList.CodeListBtn = CodeListBtn;
                            frmCodeList.ListDataBtn = ListDataBtn;
                            frmCodeList.CodeListBtn = CodeListBtn;
                            frmCodeList.Show();
                            // The window state is set back to Normal after Show, and then
                            // subResetForm is called on the code-list form.
                            frmCodeList.WindowState = FormWindowState.Normal;
                            frmCodeList.subResetForm();
                        }
                        else
                        {
                            frmCodeList.Activate();
                        }
                        // Runs on both the new-form and the existing-form paths, so the help for
                        // the sent string is always displayed.
                        frmCodeList.subDisplayHelp(strMsg);
                    }else if ((int)m.WParam ==70)
                    {
                        // Runs the play button's click handler directly, with null as the event
                        // arguments.
                        h_PlayBT1_Click(h_PlayBT1, null);
                    }
                    return;                
                default:
                    break;
            }
            base.DefWndProc(ref m);
        }
        /// <summary>
        /// 多画面启动时切换至查询画面
        /// </summary>
        /// <param name="items"></param>
        private void ShowSystemItemsPanel(string items)
        {
            int offSetItem = 0;//偏移量
            int offSetPanel = 0;//panel移动量
            HideLoadPanel();
            // Clears the shared ImDBresult flag each time this panel is shown.
            PubParameterUnit.ImDBresult = false;
            load_panel.Visible = false;
            load_panel.Dock = DockStyle.None;
            systemItemPanel.Size = new System.Drawing.Size(1310, 646);
            systemItemPanel.Location = new System.Drawing.Point(66, 122);
            //检索条件选择面板
            Panel itemPanel = new Panel();
            itemPanel.Width = 400;


            // Split is called even for an empty string, but the list is only built when items is
            // not empty.
            string[] itemsAry = items.Split(',');
            Label itemHead = new Label();
            itemHead.AutoSize = false;
            itemHead.Width = itemPanel.Width;
            itemHead.Height = 50;
            itemHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // With no items, only the heading with the not-found message is added, and the panel
            // keeps its default height.
            if (!items.Equals(""))
                itemHead.Text = "Auto selection failed...\n please,select one system ";
            else
                itemHead.Text = "没有找到冷媒系统地址!";

            itemHead.Font = new System.Drawing.Font(itemHead.Font.FontFamily, 16);
            itemHead.Location = new System.Drawing.Point(0, offSetItem);
            // The heading is 50 high plus a 10-pixel gap, so the divider line and the first system
            // label start at y = 60.
            offSetItem += itemHead.Height + 10;
            itemPanel.Controls.Add(itemHead);

            if(!items.Equals(""))//文字分割线
            {
               
            Microsoft.VisualBasic.PowerPacks.LineShape line = new Microsoft.VisualBasic.PowerPacks.LineShape();
            line.Name = "line1";
            line.SelectionColor = System.Drawing.Color.Transparent;
            line.X1 = 0;
            line.X2 = itemPanel.Width;
            line.Y1 = offSetItem;
            line.Y2 = offSetItem;
            Microsoft.VisualBasic.PowerPacks.ShapeContainer mycontainer = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            mycontainer.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { line });
            itemPanel.Controls.Add(mycontainer);


            // Labels are captioned "SYSTEM 0", "SYSTEM 1" and so on by index, not by the text of
            // each item, and each one is 50 pixels below the previous one.
            for (int i = 0; i < itemsAry.Length; i++)
            {
                Label itemLbl = new Label();
                itemLbl.AutoSize = false;
                itemLbl.Width = itemPanel.Width;
                itemLbl.Height = 50;
                itemLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                itemLbl.Text = "SYSTEM " + i;
                itemLbl.Location = new System.Drawing.Point(0, offSetItem);
                itemLbl.Cursor = System.Windows.Forms.Cursors.Hand;
                itemLbl.Font = new System.Drawing.Font(itemHead.Font.FontFamily, 12, FontStyle.Bold);
                itemLbl.ForeColor = System.Drawing.SystemColors.AppWorkspace;
                itemLbl.Click += new System.EventHandler(this.SystemBtn_Click);
                offSetItem += 50;
                itemPanel.Controls.Add(itemLbl);
            }
            offSetPanel += offSetItem;
            // For three items the height is 60 + 3 × 50 = 210, which gives a location of x = 650 −
            // 200 = 450 and y = 260 − 105 = 155.
            itemPanel.Height = offSetPanel;
            } 

            int x = 650 - itemPanel.Width / 2;
            int y = 260 - itemPanel.Height / 2;
            itemPanel.Location = new System.Drawing.Point(x, y);
            itemPanel.BackColor = Color.White;
            systemItemPanel.Controls.Add(itemPanel);
            systemItemPanel.Visible = true;
        }

        /// <summary>
        /// 自动选取系统时隐藏检索条件选择面板
        /// </summary>
        private void HideSystemItemsPanel()
        {
            load_panel.Visible = false;
            systemItemPanel.Dock = DockStyle.None;
            systemItemPanel.Visible = false;
        }

        /// <summary>
        /// The loading picture and systemItemPanel use the same 1310×646 rectangle at (66, 122), so
        /// showing one hides the other.
        /// </summary>
        private void ShowLoadPanel()
        {
            load_panel.Visible = true;
            load_panel.Size = new System.Drawing.Size(1310, 646);
            load_panel.Location = new System.Drawing.Point(66, 122);
            systemItemPanel.Dock = DockStyle.None;
            systemItemPanel.Visible = false;
        }

        /// <summary>
        /// Hides both overlays and undocks them, so the screen underneath shows through.
        /// </summary>
        private void HideLoadPanel()
        {
            load_panel.Visible = false;
            load_panel.Dock = DockStyle.None;
            systemItemPanel.Dock = DockStyle.None;
            systemItemPanel.Visible = false;
        }
        /// <summary>
        /// Click handler attached to every system label built by ShowSystemItemsPanel.
        /// </summary>
        private void SystemBtn_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// 填充冷媒系统地址、分机地址等数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static System.Data.DataRow funGetDataRow(DataTable dt, string strShow_par, string strEntity_par, string strunit_par, string strsysitem_par)
        {
            // The row is created before the try block, so the catch can still return it.
            DataRow rows = dt.NewRow();
            try
            {
                rows["Show_par"] = strShow_par;
                rows["Entity_par"] = strEntity_par;
                rows["Unit_par"] = strunit_par;
                rows["Sysitem_par"] = strsysitem_par;
                return rows;
            }
            catch (Exception ex)
            {
                // If a column is missing or rejects the value, the error is logged and the row is
                // returned with only the columns set before the failure.
                LogUnit.Logs.LogInfo("触发插入一行值错误！", ex);
                return rows;
            }
        }

    }
}
