using System;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.LogUnit;
using Microsoft.VisualBasic.PowerPacks;
using Model;
using Model.Enum;
using Model.Struct;
using System.IO.MemoryMappedFiles;
using UI.Business;
using UI.MonitorFolder;
using CommonUnit.ControlUnit.Language;
using RefriCycleUnit;
using RefriCycleUnit.Common;

namespace UI
{
    public partial class MainFrm : Form
    {
        private const int WM_COPYDATA = 0x4A;
        /// <summary>
        /// While this is false, the navigation, save and export handlers return at once.
        /// ShowSystemItemsPanel clears it and HideLoadPanel sets it again.
        /// </summary>
        private bool IsButtonUSE = true;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")] //拖动无窗体的控件 
        public static extern bool ReleaseCapture();
        private delegate void ShowDateThreadWork();
        private AutoSizeFormClass asc = new AutoSizeFormClass();
        //冷暖
        public InletMFrm inletMFrm = null;
        private M_SystemStatusFrm systemStatusFrm = null;
        private M_RefriSystemFrm refriSystemFrm = null;
        private M_RefriCycleFrm refriCycleFrm = null;
        private M_GraphsChartFrm graphsFrm=null;
        private M_ListDataFrm listDataFrm = null;
        private M_CodeListFrm frmCodeList;
        private M_FaultRecordFrm frmFaultRecord;
        /// <summary>
        /// chartA, chartB and chartAB carry state between the two FindContrls passes of one Alt+C
        /// press.
        /// </summary>
        bool chartA = false;
        bool chartB = false;
        bool chartAB = false;
        /// <summary>
        /// diagFlag and dataFlag make the popup setup in the two button handlers run only once.
        /// </summary>
        bool diagFlag = false;
        bool dataFlag = false;
        public MainFrm()
        {
            InitializeComponent();

            topNavigationPanel2.BackColor  = Color.FromArgb(255, 0, 87, 156);              

            // Reading Handle creates each window handle here, before the form is shown, so the
            // values stored in PublicAPI exist from the start.
            PublicAPI.SystemItemsPanelHandle = (int)systemItemPanel.Handle;
            PublicAPI.MainFrmHandle = (int)this.Handle;
            PublicAPI.LoadPanelHandle = (int)load_panel.Handle;

            
            #region 设置语种
            try 
            {
                // A language failure is only logged, so the form still opens with the designer
                // texts.
                CommonUnit.ControlUnit.Language.LanguageUnit.SetInitLanguage(this, this.Name, false);
            } 
            catch (Exception er) 
            {
                Logs.LogInfo("主窗体语种初始化异常", er);
            }
            #endregion
        }

        /// <summary>
        /// 设置字体大小，因语言切换完之后没有自动更改控件字体和位置等问题影响语言界面美观，调用进行手动修改
        /// </summary>
        private void SetFontSize()
        {
            // The two-argument Font constructor keeps the family and gives regular style. The bold
            // set in the designer on the title and date labels does not survive this call.
            MainFrmTitle.Font = new Font( MainFrmTitle.Font.Name, 12); 
            MainFrmStartTime.Font = new Font(MainFrmStartTime.Font.Name, 9);
            diagnnosisBtn.Font = new Font(diagnnosisBtn.Font.Name, 14);
            dataBtn.Font = new Font(dataBtn.Font.Name, 14);
            dateLbl.Font = new Font(dateLbl.Font.Name, 12); 
            timeLbl.Font = new Font(timeLbl.Font.Name, 18); 
        }

        private bool loaded = false;

        private void MainFrm_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the handle is recreated (ShowInTaskbar set after Show in
            // LoadFrm): run it once, or a second clock thread doubles RunTime.
            if (loaded) return;
            loaded = true;
            PubParameterUnit.P_HistoryMainForm = false;
            this.ControlBox = false;
            DiagnosisTtimeLbl.Text = "";

            // Load runs after the constructor, so this color replaces the one set there and is the
            // one shown.
            topNavigationPanel2.BackColor = Color.FromArgb(255, 31, 141, 255);
            // The clock thread starts here, after the handle exists. Its InvokeRequired checks
            // therefore see the cross-thread case, and its label updates are marshaled to the UI
            // thread.
            startThreadInitFun();

            SetFontSize();
            diagnnosisBtn.btnTXT = PubParameterUnit.DiagnosisLab;
            dataBtn.btnTXT = PubParameterUnit.DataProcessLab;
            this.Focus();
            try 
            {
                // This builds refriDiagnosis for WParam 11. Each key containing "mdiagnosis" is
                // stored under the text between its first and second underscore, e.g.
                // "mdiagnosis_A" under "A". Each such key must hold an underscore and give a
                // distinct part, or the index or Add throws.
                Hashtable language = LanguageUnit.SetInitLanguageByWPF("DiagnosisResult", false);
                foreach (DictionaryEntry de in language)
                {
                    if (de.Key.ToString().Contains("mdiagnosis")) refriDiagnosis.Add(de.Key.ToString().Split('_')[1], de.Value);
                }
            }
            catch (Exception) 
            {
                throw;
            }

        }
        /// <summary>
        /// 重载DefWndProc( 重载这个方法后其他界面的通信都可能不了，这样处理而是进行融合成窗口)
        /// </summary>
        ///
      
        Hashtable refriDiagnosis = new Hashtable();

        /// <summary>
        /// Messages from the background module arrive here as WM_COPYDATA. WParam picks the action
        /// and lpData carries its text. Every WM_COPYDATA returns without reaching base.DefWndProc,
        /// including WParam values that match no branch. All other messages fall through to the
        /// base call at the end.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    // The text is read before branching, so every WParam code receives it, even
                    // the codes that never use it.
                    COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                    string strmsg = cds.lpData;

                    // -1 closes this form, and MainFrm_FormClosed then ends the whole process.
                    if ((int)m.WParam == -1)
                    {
                        Close();
                        
                    }
                    else if ((int)m.WParam == 10)
                    {
                        //单片机错误代码
                        DiagnosisStop();
                        CommonUnit.PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxKindOk, strmsg);
                       
                    }
                    else if ((int)m.WParam == 11)
                    {
                        // The diagnosis state is reset before the modal result dialog opens, so
                        // G_Diagnosis_Flag is already cleared and the diagnosis time stops
                        // counting while the dialog waits.
                        DiagnosisStop();
                        string resultCode = BLL.clsDiagnosisData.GetResult();
                        // The result code is replaced by its language text when refriDiagnosis
                        // holds that key. With no match, the raw code is shown as it is.
                        foreach (DictionaryEntry de in refriDiagnosis) {
                            if (de.Key.ToString() == resultCode) { resultCode = de.Value.ToString(); break; }
                        }
                        DiagnosisResult dr = new DiagnosisResult(resultCode);
                        dr.ShowDialog();
                       
                    }
                    else if ((int)m.WParam == 20)
                    {
                        // Code 20 sets the diagnosis button text and shows the diagnosis time
                        // label. The label's text is filled by the clock thread while
                        // G_Diagnosis_Flag is set.
                        diagnnosisBtn.Text = strmsg;
                        DiagnosisTtimeLbl.Visible = true;
                    }
                    else if ((int)m.WParam == 30)
                    {
                        ShowChildFrm(strmsg);
                        //按自动侦漏、自动开关机的时候让子界面显示在顶层
                    }
                    else if ((int)m.WParam == 21)
                    {
                        dataBtn.Text = strmsg;
                    }
                    else if ((int)m.WParam == 12)
                    {
                        //进入新故障诊断,重绘故障窗体page
                        if (frmFaultRecord != null && !frmFaultRecord.IsDisposed)
                            frmFaultRecord.subReFillData(true);
                    }
                    else if ((int)m.WParam == 13)
                    {
                        //进入历史故障诊断,重绘故障窗体page
                        if (frmFaultRecord != null && !frmFaultRecord.IsDisposed)
                            frmFaultRecord.subReFillData(false);
                    }
                    else if ((int)m.WParam == 50)
                    {
                        // Code 50 opens the code list only when it is missing or disposed. It then
                        // always passes the text to subDisplayHelp, whether the window is new or
                        // was already open.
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
                            frmCodeList.FaultBtn = FaultBtn;
                            frmCodeList.CodeListBtn = CodeListBtn;
                            frmCodeList.Show();
                            // The normal state and subResetForm are applied only on a fresh open.
                            // An open window is just activated and keeps its state.
                            frmCodeList.WindowState = FormWindowState.Normal;
                            frmCodeList.subResetForm();
                        }
                        else
                        {
                            frmCodeList.Activate();
                        }
                        frmCodeList.subDisplayHelp(strmsg);
                    }
                    else if ((int)m.WParam == 60)
                    {
                        //从cyclechart快捷方式打开图表界面
                        if (graphsFrm != null && !graphsFrm.IsDisposed)
                        {
                            // This only acts on a chart window that is already open. A closed one
                            // is not recreated for code 60.
                            graphsFrm.SetChartActive();
                            
                        }
                    }
                    return;
            }
            // Reached only by messages other than WM_COPYDATA.
            base.DefWndProc(ref m);
        }

        #region 系统选择
        /// <summary>
        /// items is a comma-separated list. An empty string shows only the "not found" title, with
        /// no divider and no system labels.
        /// </summary>
        private void ShowSystemItemsPanel(string items)
        {
            // left holds the running y offset of the next row, not an x value.
            int left = 0;
            int height = 0;
            // HideLoadPanel sets IsButtonUSE to true, so it must run before the next line clears
            // it. In the other order the buttons would stay enabled behind the selection panel.
            HideLoadPanel();
            IsButtonUSE = false;
            //系统加载面板
            load_panel.Visible = false;
            load_panel.Dock = DockStyle.None;
            systemItemPanel.Dock = DockStyle.Fill;
            //选择系统面板
            Panel systemItemsPanel = new Panel();
            systemItemsPanel.Width = 400;

            string[] systemItemsList = items.Split(new char[] { ',' });
            Label systemTitleLbl = new Label();
            systemTitleLbl.AutoSize = false;
            systemTitleLbl.Width = systemItemsPanel.Width;
            systemTitleLbl.Height = 50;
            systemTitleLbl.TextAlign = ContentAlignment.MiddleCenter;
            if(!items.Equals(""))
                systemTitleLbl.Text =  "Auto selection failed...\n please,select one system " ;
            else
                systemTitleLbl.Text = "没有找到冷媒系统地址!";
            systemTitleLbl.Font = new System.Drawing.Font(systemTitleLbl.Font.FontFamily, 16);
            systemTitleLbl.Location = new Point(0, left);
            // The title is 50 high, followed by a 10-pixel gap where the divider line is drawn.
            left += 60;
            systemItemsPanel.Controls.Add(systemTitleLbl);
            if (!items.Equals(""))
            {
                #region 分隔线
                LineShape line1 = new LineShape();
                line1.Name = "line1";
                line1.SelectionColor = Color.Transparent;

                line1.X1 = 0;
                line1.X2 = systemItemsPanel.Width;
                line1.Y1 = left;
                line1.Y2 = left;

                ShapeContainer shapeContainer = new ShapeContainer();
                shapeContainer.Shapes.AddRange(new Shape[] { line1 });
                systemItemsPanel.Controls.Add(shapeContainer);
                #endregion

                #region 系统列表
                for (int i = 0; i < systemItemsList.Length; i++)
                {
                    Label systemBtnsLbl = new Label();
                    systemBtnsLbl.AutoSize = false;
                    systemBtnsLbl.Width = systemItemsPanel.Width;
                    systemBtnsLbl.Height = 50;
                    systemBtnsLbl.TextAlign = ContentAlignment.MiddleCenter;
                    // Labels are numbered from 0, in the order of items.
                    systemBtnsLbl.Text = "SYSTEM " + i;
                    systemBtnsLbl.Location = new Point(0, left);
                    systemBtnsLbl.Cursor = Cursors.Hand;
                    systemBtnsLbl.Font = new Font(systemTitleLbl.Font.FontFamily, 12, FontStyle.Bold);
                    systemBtnsLbl.ForeColor = System.Drawing.SystemColors.AppWorkspace;

                    systemBtnsLbl.Click += SystemBtn_Click;
                    left += 50;
                    systemItemsPanel.Controls.Add(systemBtnsLbl);
                }
                #endregion
                // The panel height is the final y offset: with three systems, 60 + 3 × 50 = 210.
                height += left;
                systemItemsPanel.Height = height;
            }
            // This centres the panel on the point (650, 260). With width 400 and height 210 it
            // lands at (450, 155). For empty items the height is never set, so the panel keeps its
            // default height.
            int widthToLeft = 650 - systemItemsPanel.Width / 2;
            int heightToTop = 260 - systemItemsPanel.Height / 2;
            systemItemsPanel.Location = new Point(widthToLeft, heightToTop);
            systemItemsPanel.BackColor = System.Drawing.Color.White;
            systemItemPanel.Controls.Add(systemItemsPanel);
            systemItemPanel.Visible = true;
        }

        private void HideSystemItemsPanel()
        {
            load_panel.Visible = false;
            systemItemPanel.Dock = DockStyle.None;
            systemItemPanel.Visible = false;
        }

        private void ShowLoadPanel()
        {
            load_panel.Visible = true;
            load_panel.Dock = DockStyle.Fill;
          
            systemItemPanel.Dock = DockStyle.None;
            systemItemPanel.Visible = false;
          
        }
        /// <summary>
        /// This is the only place that turns IsButtonUSE back on. HideSystemItemsPanel and
        /// ShowLoadPanel leave it unchanged.
        /// </summary>
        private void HideLoadPanel()
        {
            load_panel.Visible = false;
            load_panel.Dock = DockStyle.None;
            systemItemPanel.Dock = DockStyle.None;
            systemItemPanel.Visible = false;
            IsButtonUSE = true;
        }


        /// <summary>
        /// 系统按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemBtn_Click(object sender, EventArgs e)
        {
            ShowLoadPanel();
        }
        #endregion
        
        /// <summary>
        /// //启动时间线程
        /// </summary>
        private void startThreadInitFun()
        {
            Thread showThread = new Thread(showTime);
            // The thread is a background thread, so its endless loop does not keep the process
            // alive.
            showThread.IsBackground = true;
            showThread.Start();
        }
        /// <summary>
        /// 显示系统运行时间，诊断时间线程
        /// </summary>
        private void showTime()//显示时间线程
        {
            // The loop makes one pass per second, and each pass adds one to the run counter. The
            // shown run time counts passes, so it trails the wall clock by the time spent in
            // Invoke.
            while (true)
            {
                ShowDateFunction();//显示系统运行时间

                // Diagnosis time only advances while G_Diagnosis_Flag is set. DiagnosisStop clears
                // the flag and zeroes the count.
                if (PubParameterUnit.G_Diagnosis_Flag)
                {
                    ShowDiagnosisDateFunction();//诊断时间
                }
                Thread.Sleep(1000);
            }
           
        }
        /// <summary>
        /// 显示系统运行时间
        /// </summary>
        private void ShowDateFunction()
        {
            if (topNavigationPanel2.InvokeRequired)
            {
                ShowDateThreadWork showDateFunc = new ShowDateThreadWork(ShowDateFunction);
                // Invoke waits for the UI thread, so a busy UI thread delays the next tick as
                // well.
                this.Invoke(showDateFunc);
            }
            else
            {
                DateTime time = DateTime.Now;
                dateLbl.Text = time.ToString("HH:mm:ss");
                // RunTime counts seconds, and FormatTime is given milliseconds: 3661 seconds are
                // passed as 3661000.
                long rt=++PubParameterUnit.RunTime;
                long lDiff = rt * 1000;
                string st = PubMethodUnit.FormatTime(lDiff);
                timeLbl.Text = st;
            }
        }
        /// <summary>
        /// 诊断时间
        /// </summary>
        private void ShowDiagnosisDateFunction()
        {
            if (topNavigationPanel2.InvokeRequired)
            {
                ShowDateThreadWork showDateFunc = new ShowDateThreadWork(ShowDiagnosisDateFunction);
                this.Invoke(showDateFunc);
            }
            else
            {
                // The diagnosis counter uses the same seconds-to-milliseconds step. It starts
                // again from 0 after each DiagnosisStop.
                long lDiff = ++PubParameterUnit.G_DiagnosisTime * 1000;
                string st = PubMethodUnit.FormatTime(lDiff);
                DiagnosisTtimeLbl.Text = PubParameterUnit.DiagnosisTimeLab + " — " + st;
                
                // If the diagnosis button was hidden, it is shown again with its label while
                // timing runs.
                if (!diagnnosisBtn.Visible)
                {
                    diagnnosisBtn.Text = "诊断";
                    diagnnosisBtn.Visible = true;
                }
            }
        }

        #region 调用进口
        private void Advanced_SettingLbl_Click(object sender, EventArgs e)
        {
            // The flag stops a second configuration window from opening while it is set. It is set
            // only after Show returns.
            if (!PubParameterUnit.isOpenConfigFrm)
            {
                frmConfigFrm frm = new frmConfigFrm();
                frm.flag = 2; 
                frm.Show();
                PubParameterUnit.isOpenConfigFrm = true;
                
            }
        }
        #endregion

        #region
        private bool SysStaBtnMouseDown = false;
        private void SysStaBtn_Click(object sender, EventArgs e)
        {
            if (!IsButtonUSE) return;
            // One status window is kept. A disposed one is replaced, a live one is brought to the
            // front. Each new child is handed all seven navigation buttons.
            if (systemStatusFrm == null || systemStatusFrm.IsDisposed)
            {
                systemStatusFrm = M_SystemStatusFrm.GetWindow();
                systemStatusFrm.MdiParent = this;
                systemStatusFrm.SysStaBtn = SysStaBtn;
                systemStatusFrm.RefriSysBtn=RefriSysBtn;
                systemStatusFrm.RefriCycleBtn = RefriCycleBtn;
                systemStatusFrm.GraphsChartBtn=GraphsChartBtn;
                systemStatusFrm.CodeListBtn = CodeListBtn;
                systemStatusFrm.ListDataBtn=ListDataBtn;
                systemStatusFrm.FaultBtn = FaultBtn;
                systemStatusFrm.Show();
            }
            else
            {
                
                systemStatusFrm.Activate();
            }

            #region 初始化用于子界面跳转的类
            // This runs on every click, so PublicAPI holds the handle of the status window now
            // open, even after it was closed and recreated. The match is by the form's Name.
            foreach (System.Windows.Forms.Form form in MdiChildren)
            {
                if (form.Name == "M_SystemStatusFrm")
                {                   
                    IntPtr childHandle = form.Handle;
                    Console.WriteLine("子窗体M_SystemStatusFrm的句柄为 {0}", childHandle);
                    PublicAPI.SystemStatusFrmHandle = (int)childHandle;                   
                    break;
                }
            }
            #endregion
        }
        /// <summary>
        /// While the status view's play flag is set and it is the current MDI child, every other
        /// button whose play flag is set gets its back image and this one gets its front image.
        /// Otherwise this button gets its back image, or its plain leave image when its flag is
        /// unset. The other six buttons follow the same rule.
        /// </summary>
        private void SysStaBtn_MouseLeave(object sender, EventArgs e)
        {
            if (PubParameterUnit.H_isSysStaChartPlay)
            {
                if (PubParameterUnit.G_CurMdiChildName.Equals ("M_SystemStatusFrm"))

                {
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

                    SysStaBtn.BackgroundImage = SysStaBtn.Btnfrontimage;
                }
                else
                {
                    SysStaBtn.BackgroundImage = SysStaBtn.Btnbackimage;
                }

            }
            else
            {
                SysStaBtn.BackgroundImage = SysStaBtn.Btnleaveimage;
            }
            
        }
        /// <summary>
        /// The MouseDown flag keeps the pressed image through MouseMove until the left button is
        /// released. The other buttons use the same pattern.
        /// </summary>
        private void SysStaBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SysStaBtn.BackgroundImage = SysStaBtn.Btndownimage;
                SysStaBtnMouseDown = true;
            }
        }

        private void SysStaBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!SysStaBtnMouseDown)
            {
                SysStaBtn.BackgroundImage = SysStaBtn.Btnmoveimage;
            }
            else
            {
                SysStaBtn.BackgroundImage = SysStaBtn.Btndownimage;
            }
            
        }

        private void SysStaBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SysStaBtnMouseDown = false;
            }
        }
        #endregion


        #region
        private bool RefriSysBtnMouseDown = false;
        private void RefriSysBtn_Click(object sender, EventArgs e)
        {
             if (!IsButtonUSE) return;
            if (refriSystemFrm == null || refriSystemFrm.IsDisposed)
            {
                refriSystemFrm = M_RefriSystemFrm.GetWindow();
                refriSystemFrm.MdiParent = this;
                refriSystemFrm.SysStaBtn = SysStaBtn;
                refriSystemFrm.RefriSysBtn = RefriSysBtn;
                refriSystemFrm.RefriCycleBtn = RefriCycleBtn;
                refriSystemFrm.GraphsChartBtn = GraphsChartBtn;
                refriSystemFrm.CodeListBtn = CodeListBtn;
                refriSystemFrm.ListDataBtn = ListDataBtn;
                refriSystemFrm.FaultBtn = FaultBtn;
                refriSystemFrm.Show();
            }
            else
            {
                refriSystemFrm.Activate();

            }
            
        }
        private void RefriSysBtn_MouseLeave(object sender, EventArgs e)
        {
            if (PubParameterUnit.H_isRefSysChartPlay )
            {
                if (PubParameterUnit.G_CurMdiChildName.Equals ("M_RefriSystemFrm"))
                {
                    if (PubParameterUnit.H_isSysStaChartPlay)
                        SysStaBtn.BackgroundImage = SysStaBtn.Btnbackimage;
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


                    RefriSysBtn.BackgroundImage = RefriSysBtn.Btnfrontimage;

                }
                else
                {
                    RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
                }

            }
            else
            {
                RefriSysBtn.BackgroundImage = RefriSysBtn.Btnleaveimage;
            }
        }
        private void RefriSysBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RefriSysBtn.BackgroundImage = RefriSysBtn.Btndownimage;
                RefriSysBtnMouseDown = true;
            }
        }

        private void RefriSysBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!RefriSysBtnMouseDown)
            {
                RefriSysBtn.BackgroundImage = RefriSysBtn.Btnmoveimage;
            }
            else
            {
                RefriSysBtn.BackgroundImage = RefriSysBtn.Btndownimage;
            }
        }

        private void RefriSysBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RefriSysBtnMouseDown = false;
            }
        }
        #endregion


        #region
        private bool RefriCycleBtnMouseDown = false;
        private void RefriCycleBtn_Click(object sender, EventArgs e)
        {
            if (!IsButtonUSE) return;
            if (refriCycleFrm == null || refriCycleFrm.IsDisposed)
            {
                refriCycleFrm = M_RefriCycleFrm.GetWindow();
                refriCycleFrm.MdiParent = this;
                refriCycleFrm.SysStaBtn = SysStaBtn;
                refriCycleFrm.RefriSysBtn = RefriSysBtn;
                refriCycleFrm.RefriCycleBtn = RefriCycleBtn;
                refriCycleFrm.GraphsChartBtn = GraphsChartBtn;
                refriCycleFrm.CodeListBtn = CodeListBtn;
                refriCycleFrm.ListDataBtn = ListDataBtn;
                refriCycleFrm.FaultBtn = FaultBtn;
                refriCycleFrm.Show();
            }
            else
            {
                refriCycleFrm.Activate();

            }
        }
        private void RefriCycleBtn_MouseLeave(object sender, EventArgs e)
        {
            if (PubParameterUnit.H_isRefCycChartPlay )
            {
                if (PubParameterUnit.G_CurMdiChildName.Equals ("M_RefriCycleFrm")) 
                {
                    if (PubParameterUnit.H_isSysStaChartPlay)
                        SysStaBtn.BackgroundImage = SysStaBtn.Btnbackimage;
                    if (PubParameterUnit.H_isRefSysChartPlay)
                        RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
                    if (PubParameterUnit.H_isGraphsChartPlay)
                        GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnbackimage;
                    if (PubParameterUnit.H_isListChartPlay)
                        ListDataBtn.BackgroundImage = ListDataBtn.Btnbackimage;
                    if (PubParameterUnit.H_isCodeChartPlay)
                        CodeListBtn.BackgroundImage = CodeListBtn.Btnbackimage;
                    if (PubParameterUnit.H_isFaultChartPlay)
                        FaultBtn.BackgroundImage = FaultBtn.Btnbackimage;

                    RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnfrontimage;

                }
                else
                {
                    RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
                }

            }
            else
            {
                RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnleaveimage;
            }
        }
        private void RefriCycleBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btndownimage;
                RefriCycleBtnMouseDown = true;
            }
        }

        private void RefriCycleBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!RefriCycleBtnMouseDown)
            {
                RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnmoveimage;
            }
            else
            {
                RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btndownimage;
            }
        }

        private void RefriCycleBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RefriCycleBtnMouseDown = false;
            }
        }
        #endregion

        #region
        private bool GraphsChartBtnMouseDown = false;
        private void GraphsChartBtn_Click(object sender, EventArgs e)
        {
            if (!IsButtonUSE) return;
            // The chart window gets neither an MDI parent nor the navigation buttons, so it stands
            // apart from the other views as its own window.
            if (graphsFrm == null || graphsFrm.IsDisposed)
            {
                graphsFrm = M_GraphsChartFrm.GetWindow();
                graphsFrm.Show();
            }
            else
            {
                // A minimized window is restored, a hidden one is shown again, and a visible one
                // is activated. The same instance is reused in every case.
                if (graphsFrm.WindowState == FormWindowState.Minimized)
                {
                    graphsFrm.WindowState = FormWindowState.Normal;
                    graphsFrm.Activate();
                }
                else if (!graphsFrm.Visible)
                {
                    Logs.LogInfo("main graphs visible in");
                    graphsFrm.Visible = true;
                    Logs.LogInfo("main graphs visible out");
                }
                else
                {
                    graphsFrm.Activate();
                }
 
            }
        }
        private void GraphsChartBtn_MouseLeave(object sender, EventArgs e)
        {
            if (PubParameterUnit.H_isGraphsChartPlay)
            {
                if (PubParameterUnit.G_CurMdiChildName.Equals ("M_GraphsChartFrm"))
                {
                    if (PubParameterUnit.H_isSysStaChartPlay)
                        SysStaBtn.BackgroundImage = SysStaBtn.Btnbackimage;
                    if (PubParameterUnit.H_isRefSysChartPlay)
                        RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
                    if (PubParameterUnit.H_isRefCycChartPlay)
                        RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
                    if (PubParameterUnit.H_isListChartPlay)
                        ListDataBtn.BackgroundImage = ListDataBtn.Btnbackimage;
                    if (PubParameterUnit.H_isCodeChartPlay)
                        CodeListBtn.BackgroundImage = CodeListBtn.Btnbackimage;
                    if (PubParameterUnit.H_isFaultChartPlay)
                        FaultBtn.BackgroundImage = FaultBtn.Btnbackimage;

                    GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnfrontimage;

                }
                else
                {
                    GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnbackimage;
                }

            }
            else
            {
                GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnleaveimage;
            }
        }
        private void GraphsChartBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btndownimage;
                GraphsChartBtnMouseDown = true;
            }
        }

        private void GraphsChartBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!GraphsChartBtnMouseDown)
            {
                GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnmoveimage;
            }
            else
            {
                GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btndownimage;
            }
        }

        private void GraphsChartBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GraphsChartBtnMouseDown = false;
            }
        }
        #endregion


        #region
        private bool ListDataBtnMouseDown = false;
        private void ListDataBtn_Click_1(object sender, EventArgs e)
        {
            if (!IsButtonUSE) return;
            if (listDataFrm == null || listDataFrm.IsDisposed)
            {
                listDataFrm = M_ListDataFrm.GetWindow();
                listDataFrm.MdiParent = this;
                listDataFrm.SysStaBtn = SysStaBtn;
                listDataFrm.RefriSysBtn = RefriSysBtn;
                listDataFrm.RefriCycleBtn = RefriCycleBtn;
                listDataFrm.GraphsChartBtn = GraphsChartBtn;
                listDataFrm.CodeListBtn = CodeListBtn;
                listDataFrm.ListDataBtn = ListDataBtn;
                listDataFrm.FaultBtn = FaultBtn;
                listDataFrm.Show();
            }
            else
            {
                listDataFrm.Activate();
            }
        }
        private void ListDataBtn_MouseLeave(object sender, EventArgs e)
        {
            if (PubParameterUnit.H_isListChartPlay)
            {
                if (PubParameterUnit.G_CurMdiChildName.Equals ("M_ListDataFrm"))
                {
                    if (PubParameterUnit.H_isSysStaChartPlay)
                        SysStaBtn.BackgroundImage = SysStaBtn.Btnbackimage;
                    if (PubParameterUnit.H_isRefSysChartPlay)
                        RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
                    if (PubParameterUnit.H_isRefCycChartPlay)
                        RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
                    if (PubParameterUnit.H_isGraphsChartPlay)
                        GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnbackimage;
                    if (PubParameterUnit.H_isCodeChartPlay)
                        CodeListBtn.BackgroundImage = CodeListBtn.Btnbackimage;
                    if (PubParameterUnit.H_isFaultChartPlay)
                        FaultBtn.BackgroundImage = FaultBtn.Btnbackimage;
                    ListDataBtn.BackgroundImage = ListDataBtn.Btnfrontimage;

                }
                else
                {
                    ListDataBtn.BackgroundImage = ListDataBtn.Btnbackimage;
                }

            }
            else
            {
                ListDataBtn.BackgroundImage = ListDataBtn.Btnleaveimage;
            }
        }
        private void ListDataBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListDataBtn.BackgroundImage = ListDataBtn.Btndownimage;
                ListDataBtnMouseDown = true;
            }
        }

        private void ListDataBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!ListDataBtnMouseDown)
            {
                ListDataBtn.BackgroundImage = ListDataBtn.Btnmoveimage;
            }
            else
            {
                ListDataBtn.BackgroundImage = ListDataBtn.Btndownimage;
            }
        }

        private void ListDataBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListDataBtnMouseDown = false; 
            }
        }
        #endregion

        #region
        private bool CodeListBtnMouseDown = false;
        private void CodeListBtn_Click_1(object sender, EventArgs e)
        {
            if (!IsButtonUSE) return;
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
                frmCodeList.FaultBtn = FaultBtn;
                frmCodeList.Show();
            }
            else
            {
                frmCodeList.Activate();
            }
        }
        private void CodeListBtn_MouseLeave(object sender, EventArgs e)
        {
            if (PubParameterUnit.H_isCodeChartPlay)
            {
                if (PubParameterUnit.G_CurMdiChildName.Equals ("M_CodeListFrm"))
                {
                    if (PubParameterUnit.H_isSysStaChartPlay)
                        SysStaBtn.BackgroundImage = SysStaBtn.Btnbackimage;
                    if (PubParameterUnit.H_isRefSysChartPlay)
                        RefriSysBtn.BackgroundImage = RefriSysBtn.Btnbackimage;
                    if (PubParameterUnit.H_isRefCycChartPlay)
                        RefriCycleBtn.BackgroundImage = RefriCycleBtn.Btnbackimage;
                    if (PubParameterUnit.H_isGraphsChartPlay)
                        GraphsChartBtn.BackgroundImage = GraphsChartBtn.Btnbackimage;
                    if (PubParameterUnit.H_isListChartPlay)
                        ListDataBtn.BackgroundImage = ListDataBtn.Btnbackimage;
                    if (PubParameterUnit.H_isFaultChartPlay)
                        FaultBtn.BackgroundImage = FaultBtn.Btnbackimage;

                    CodeListBtn.BackgroundImage = CodeListBtn.Btnfrontimage;

                }
                else
                {
                    CodeListBtn.BackgroundImage = CodeListBtn.Btnbackimage;
                }

            }
            else
            {
                CodeListBtn.BackgroundImage = CodeListBtn.Btnleaveimage;
            }
        }
        private void CodeListBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CodeListBtn.BackgroundImage = CodeListBtn.Btndownimage;
                CodeListBtnMouseDown = true;
            }
        }

        private void CodeListBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!CodeListBtnMouseDown)
            {
                CodeListBtn.BackgroundImage = CodeListBtn.Btnmoveimage;
            }
            else
            {
                CodeListBtn.BackgroundImage = CodeListBtn.Btndownimage;
            }
        }

        private void CodeListBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CodeListBtnMouseDown = false; 
            }
        }
        #endregion


        #region
        private bool FaultBtnMouseDown = false;
        private void FaultBtn_MouseLeave(object sender, EventArgs e)
        {
            if (PubParameterUnit.H_isFaultChartPlay)
            {
                if (PubParameterUnit.G_CurMdiChildName.Equals ("M_FaultRecordFrm"))
                {
                    if (PubParameterUnit.H_isSysStaChartPlay)
                        SysStaBtn.BackgroundImage = SysStaBtn.Btnbackimage;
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
                    FaultBtn.BackgroundImage = FaultBtn.Btnfrontimage;
                }
                else
                {
                    FaultBtn.BackgroundImage = FaultBtn.Btnbackimage;
                }

            }
            else
            {
                FaultBtn.BackgroundImage = FaultBtn.Btnleaveimage;
            }
        }
        private void FaultBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FaultBtn.BackgroundImage = FaultBtn.Btndownimage;
                FaultBtnMouseDown = true;
            }
        }

        private void FaultBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!FaultBtnMouseDown)
            {
                FaultBtn.BackgroundImage = FaultBtn.Btnmoveimage;
            }
            else
            {
                FaultBtn.BackgroundImage = FaultBtn.Btndownimage;
            }
        }

        private void FaultBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FaultBtnMouseDown = false; 
            }
        }
        #endregion

        private void systemItemPanel_Paint(object sender, PaintEventArgs e)
        {
        }
        
        #region 拖动窗体
        private void titlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released first, so the message that follows can hand the drag
                // of the borderless form to the system.
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, (IntPtr)0x2, (IntPtr)0);
            }
        }
        #endregion
        
        #region 导出数据
        /// <summary>
        /// 导出数据子菜单打开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportDataItem_Click(object sender, EventArgs e)
        {
           
             if (!IsButtonUSE) return;

            //路径
            S_ExportFileFrm exportDataFileFrm = new S_ExportFileFrm();
            exportDataFileFrm.ShowDialog();
        }
        #endregion
        /// <summary>
        /// 保存数据子菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveData_Click(object sender, EventArgs e)
        {
             if (!IsButtonUSE) return;

            // A result of 0 means the save succeeded. Any other value is reported as a failure.
            int re = PublicAPI.SendMessage(E_SendMessage.pubSyncMessageIDMain7, "保存数据库");
            if (re != 0)
            {
                //保存失败
                string msg = LanguageUnit.GetLanguageErrorMessage("101");
                PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxKindError, msg);
            }
            else
            {
                //保存成功
                string msg = LanguageUnit.GetLanguageErrorMessage("102");
                PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxKindOkCancel, msg);
            }
          
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        ///// <summary>
        ///// 退出按钮的点击事件
        ///// </summary>
        ///// <param name="sender"></param>
        ///// <param name="e"></param>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            //退出系统
            string selectMsg = CommonUnit.ControlUnit.Language.LanguageUnit.GetLanguageErrorMessage("111");

            string yesBtn = CommonUnit.ControlUnit.Language.LanguageUnit.GetLanguageErrorMessage("112");
            string noBtn = CommonUnit.ControlUnit.Language.LanguageUnit.GetLanguageErrorMessage("113");
            SelectMsgBox smb = new SelectMsgBox(E_MessageBox.MessageBoxKindOkCancel, selectMsg, yesBtn, noBtn);
            smb.ShowDialog();
            if (smb.DialogResult == DialogResult.OK)
            {
                //确定
                if (graphsFrm != null)
                {
                    // The flag goes in before Close, so it is already set when the chart window's
                    // closing handlers run.
                    graphsFrm.subSetMainCloseFlag(true);
                    graphsFrm.Close();
                }
                // Environment.Exit ends the process at once, foreground threads included, so
                // subLastClear must run before it.
                BLL.clsMonitor.subLastClear();
                System.Environment.Exit(0);
            }
            else if (smb.DialogResult == DialogResult.Cancel)
            {
                //取消
            }
        }

        #region   关闭主窗体时先关闭所有子窗口
        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
                // Every close, including WParam -1, ends the whole process here.
                System.Environment.Exit(0);
         }
        #endregion       

        //隐藏选择同步系统子菜单 - 2015/07/07
        private void menuStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Menu items with empty text are hidden as soon as they are added.
            if (e.Item.Text.Length == 0)
            {
                e.Item.Visible = false;
            }

        }
        
        #region 快捷键查找Panel方法
        /// <summary>
        /// This walks the control tree, descending only into controls whose type is exactly Panel,
        /// so derived panel types are not searched. The panel1 and panel2 matched here are the
        /// chart window's, not this form's.
        /// </summary>
        private void FindContrls(Control controls, KeyEventArgs e,bool AB)
        {
            if (AB)
            {
                foreach (Control c in controls.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        FindContrls(c, e, AB);
                    }
                    if (c.Name == "panel1")
                    {
                        if (c != null)
                        {
                            if (c.Visible)
                            {
                                chartA = true;
                            }
                        }
                    }
                    if (c.Name == "panel2")
                    {
                        if (c != null)
                        {
                            if (c.Visible)
                            {
                                chartB = true;
                            }
                        }
                    }
                    // chartA and chartB are cleared only once both have been seen. A panel found
                    // alone stays marked into the next key press.
                    if (chartA && chartB)
                    {
                        if (PubParameterUnit.G_strChartActive == "A")
                        {
                            e.Handled = true;
                            // graphsFrm is used without a check here. The Alt+C branch only calls
                            // this while the chart window is open.
                            graphsFrm.ChartW1hotkey();
                        }
                        else if (PubParameterUnit.G_strChartActive == "B")
                        {
                            e.Handled = true;
                            graphsFrm.ChartW2hotkey();
                        }
                        chartA = false;
                        chartB = false;
                        chartAB = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (Control c in controls.Controls)
                {
                    if (c.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        FindContrls(c, e, AB);
                    }
                    if (c.Name == "panel1")
                    {
                        if (c != null)
                        {
                            if (c.Visible)
                            {
                                if (PubParameterUnit.G_strChartActive == "A")
                                {
                                    e.Handled = true;
                                    graphsFrm.ChartW1hotkey();
                                }
                            }
                        }
                    }
                    if (c.Name == "panel2")
                    {
                        if (c != null)
                        {
                            if (c.Visible)
                            {
                                if (PubParameterUnit.G_strChartActive == "B")
                                {
                                    e.Handled = true;
                                    graphsFrm.ChartW2hotkey();
                                }
                            }
                        }
                    }

                }

            }
        }
        #endregion

        #region 快捷键
        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control does.
        /// </summary>
        private void MainFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow, Enter and Escape keys go to the data popup when it is open, otherwise to the
            // diagnosis popup. Each popup button closes the other popup, so at most one is open.
            if (e.KeyCode == Keys.Up)
            {
#if WPF
                if (main.GetIsOpenFlag()) main.OnKeyUP();
                else if (main2.GetIsOpenFlag()) main2.OnKeyUP();
#endif
            }
            else if (e.KeyCode == Keys.Down)
            {
#if WPF
                if (main.GetIsOpenFlag()) main.OnKeyDown();
                else if (main2.GetIsOpenFlag()) main2.OnKeyDown();
#endif
            }
            else if (e.KeyCode == Keys.Enter)
            {
#if WPF
                if (main.GetIsOpenFlag()) SendAction(main.GetDataAction());
                else if (main2.GetIsOpenFlag()) SendAction(main2.GetDiagnosisAction());
#endif
            }
            else if (e.KeyCode == Keys.Escape)
            {
#if WPF
                if (main.GetIsOpenFlag()) main.SetPopupState(false);
                else if (main2.GetIsOpenFlag()) main2.SetPopupState(false);
#endif
            }
            //打开高级设置
            if (e.Alt && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                Advanced_SettingLbl_Click(null, null);
            } //诊断
            else if (e.Alt && e.KeyCode == Keys.D)
            {
                e.Handled = true;
                // While diagnosis is running, this click stops it instead of opening the popup.
                // The focus call below still runs.
                diagnnosisBtn_Click(sender,e);
#if WPF
                main2.SetSaveDataFocus();
#endif
            }
            else if (e.Alt && e.KeyCode == Keys.S)
            {
                e.Handled = true;
                dataBtn_Click(sender,e);
#if WPF
                main.SetSaveDataFocus();
#endif
            }
            //T1点加
            if (e.KeyValue == 107 || e.KeyValue == 187)
            {
                try{
                e.Handled = true;
                // Any failure, including the status window not having been opened yet, is dropped,
                // and the key then does nothing.
                systemStatusFrm.controlCommandsUnit1.tempchg("temp_jia");
                }catch(Exception)
                {


                }

            }
            //T1点减
            if (e.KeyValue == 109 || e.KeyValue == 189)
            {
                try
                {
                    e.Handled = true;
                    systemStatusFrm.controlCommandsUnit1.tempchg("temp_jian");

                }
                catch (Exception)
                {


                }
       
            }
            if (e.Alt && e.KeyCode == Keys.I)
            {
                e.Handled = true;
                //refri
                if (refriSystemFrm != null && refriSystemFrm == ActiveMdiChild)
                {
                    refriSystemFrm.refriSystemW.DropDown();
                }
            }
            //自动探测
            if (e.Alt && e.KeyCode == Keys.G)
            {
                e.Handled = true;
                //refri
                if (refriSystemFrm != null && refriSystemFrm == ActiveMdiChild)
                {
                    refriSystemFrm.refriSystemW.AutoBtnClick();
                }
            }
            //cycle界面的输出按钮
            if (e.Alt && e.KeyCode == Keys.O)
            {
                e.Handled = true;
                if (refriCycleFrm != null && refriCycleFrm == ActiveMdiChild)
                {
                    refriCycleFrm.refriCycleW1.PicBoxClick();
                }
            }

            //cycle界面的入口
            if (e.Alt && e.KeyCode == Keys.I)
            {
                e.Handled = true;
                if (refriCycleFrm != null && refriCycleFrm == ActiveMdiChild)
                {
                    // Only the child of type RefriCycleInDoorW named refriCycleInDoorW1 is used.
                    foreach (Control con in refriCycleFrm.refriCycleW1.Controls)
                    {
                        if (con.GetType() == typeof(RefriCycleInDoorW))
                        {

                            if (con.Name == "refriCycleInDoorW1")
                            {
                                RefriCycleUnit.InterfaceLanguageTextRefiCycle rr = con as InterfaceLanguageTextRefiCycle;
                                rr.PicBoxClick();
                            }
                        }
                    }

                }
            }
            //cycle自动
            if (e.Alt && e.KeyCode == Keys.G)
            {
                e.Handled = true;
                if (refriCycleFrm != null && refriCycleFrm == ActiveMdiChild)
                {
                    foreach (Control con in refriCycleFrm.refriCycleW1.Controls)
                    {
                        if (con.GetType() == typeof(RefriCycleInDoorW))
                        {
                            if (con.Name == "refriCycleInDoorW1")
                            {
                                RefriCycleUnit.InterfaceLanguageTextRefiCycle rr = con as InterfaceLanguageTextRefiCycle;
                                rr.autoSwitchWClick();
                            }
                        }
                    }
                }
            }
            //图表界面
            if (e.Alt && e.KeyCode == Keys.C && graphsFrm != null && !graphsFrm.IsDisposed)
            {

                // The first pass fires the hotkey only when both chart panels are visible, and
                // sets chartAB if it does so. The second pass then fires for a single visible
                // panel that matches G_strChartActive. chartAB is cleared afterwards for the next
                // press.
                FindContrls(graphsFrm, e, true);
                if (!chartAB)
                {
                    FindContrls(graphsFrm, e, false);
                }
                chartAB = false;
            }
        }
        #endregion
        
        #region 诊断许可设置
        private void allowedMenuItem_Click(object sender, EventArgs e)
        {
            //单独线程发送命令
            BLL.clsDiagnosis.subThreadDiagnosis(true);

            SubItemHide();
        }
        private void prohibitedMenuItem_Click(object sender, EventArgs e)
        {
            BLL.clsDiagnosis.subThreadDiagnosis(false);

            SubItemHide();
        }
        /// <summary>
        /// 诊断许可子菜单点击后设置诊断标志
        /// </summary>
        private void SubItemHide()
        {
            // Both the allowed and the prohibited item set G_Diagnosis_Flag, so the diagnosis
            // timer starts counting for either.
            PubParameterUnit.G_Diagnosis_Flag = true;
        }
        #endregion

        #region 诊断停止
        private void DiagnosisMenuItem_Click(object sender, EventArgs e)
        {
            // This stops only a running diagnosis; otherwise nothing happens.
            if (PubParameterUnit.G_Diagnosis_Flag)
            { 
                BLL.clsDiagnosis.subDiagnosisStop();
                DiagnosisStop();
            }
        }

        private void DiagnosisStop()
        {
            // This drops the last three characters of Diagnosising, so that text must hold at
            // least three characters or Substring throws. A 12-character text gives its first 9.
            diagnnosisBtn.Text = PubParameterUnit.Diagnosising.Substring(0, PubParameterUnit.Diagnosising.Length - 3);
            PubParameterUnit.G_Diagnosis_Flag = false;
            PubParameterUnit.G_DiagnosisTime = 0;
            DiagnosisTtimeLbl.Text = "";
            DiagnosisTtimeLbl.Visible = false;
            diagnnosisBtn.Visible = true;
        }
        #endregion

        #region 故障按钮点击
        private void FaultBtn_Click(object sender, System.EventArgs e)
        {
            if (!IsButtonUSE) return;
            if (frmFaultRecord == null || frmFaultRecord.IsDisposed)
            {
                // The fault window is built with new rather than GetWindow. The field alone keeps
                // it to one instance while it is alive.
                frmFaultRecord = new M_FaultRecordFrm();
                frmFaultRecord.MdiParent = this;
                frmFaultRecord.SysStaBtn = SysStaBtn;
                frmFaultRecord.RefriSysBtn = RefriSysBtn;
                frmFaultRecord.RefriCycleBtn = RefriCycleBtn;
                frmFaultRecord.GraphsChartBtn = GraphsChartBtn;
                frmFaultRecord.CodeListBtn = CodeListBtn;
                frmFaultRecord.ListDataBtn = ListDataBtn;
                frmFaultRecord.FaultBtn = FaultBtn;
                frmFaultRecord.Show();
            }
            else
            {

                frmFaultRecord.Activate();
                
            }
        }
        #endregion


        #region 调用popup(快捷界面)
        private void diagnnosisBtn_Click(object sender, EventArgs e)
        {
            // The data popup is closed first. The Enter, Escape and label handlers test the data
            // popup before the diagnosis popup, so with both open they would act on the data
            // popup.
#if WPF
            if (main.GetIsOpenFlag())
                main.SetPopupState(false);
#endif
            // Focus moves off the button before the popup opens.
            panel12.Select();
            if (PubParameterUnit.G_Diagnosis_Flag)
            {
                DiagnosisStop();
                BLL.clsDiagnosis.subDiagnosisStop();
            }
            else
            {

                // The popup host is placed at the button's position, so the popup opens over it.
                Point diagnosisPointParameter = diagnnosisBtn.Location;//获取诊断按钮的位置
#if WPF
                elementHost2.Location = diagnosisPointParameter;
#endif
                if (!diagFlag)
                {
#if WPF
                    main2.setBtn(diagnnosisBtn);
                    main2.SetFontStyle(new System.Windows.Media.FontFamily("Segoe UI"), 16);
                    main2.BTNSaveColor(System.Windows.Media.Color.FromRgb(247,148,29));
                    main2.SetSaveDataClick(new System.Windows.RoutedEventHandler(Btnlabel1_Click));
                    main2.SetSaveClick(new System.Windows.RoutedEventHandler(btnEnter_Click));
                    main2.SetEscClick(new System.Windows.RoutedEventHandler(btnEsc_Click));
#endif

                    Hashtable languageData = new Hashtable();
                    try
                    {
                        languageData = LanguageUnit.SetInitLanguageByWPF("MenuFrm", false);
                    }
                    catch (Exception er)
                    {
                        Logs.LogInfo("搜索窗体语言初始化异常", er);
                    }
                    // These three keys must be in the table. A missing key, or the empty table
                    // left after a load failure, makes ToString throw.
#if WPF
                    main2.SetSaveData(languageData["diagnosisallowed"].ToString());
                    main2.BTNSave(languageData["diagnosisenterbtn"].ToString());
                    main2.BTNEsc(languageData["diagnosiscacelbtn"].ToString());
#endif
                    diagFlag = true;
                }
#if WPF
                main2.SetPopupState(true);
                main2.SetSaveDataFocus();
#endif
            }
        }
        private void dataBtn_Click(object sender, EventArgs e)
        {
#if WPF
            if (main2.GetIsOpenFlag())
                main2.SetPopupState(false);
#endif
            panel12.Select();
            Point dataPointParameter = dataBtn.Location;//获取保存数据按钮的位置
#if WPF
            elementHost1.Location = dataPointParameter;
#endif
            // The handlers and texts are set up once. dataFlag keeps later clicks from repeating
            // the setup.
            if (!dataFlag)
            {
#if WPF
                main.setBtn(dataBtn);
                main.SetFontStyle(new System.Windows.Media.FontFamily("Segoe UI"), 16);
                main.SetSaveDataClick(new System.Windows.RoutedEventHandler(Btnlabel1_Click));
                main.SetExportDataClick(new System.Windows.RoutedEventHandler(Btnlabel2_Click));
                main.SetSaveClick(new System.Windows.RoutedEventHandler(btnEnter_Click));
                main.SetEscClick(new System.Windows.RoutedEventHandler(btnEsc_Click));
#endif

                Hashtable languageData = new Hashtable();
                try
                {
                    languageData = LanguageUnit.SetInitLanguageByWPF("MenuFrmSave", false);
                }
                catch (Exception er)
                {
                    Logs.LogInfo("主窗体语言初始化异常", er);
                }
                // These four keys must be present, for the same reason as in the diagnosis popup.
#if WPF
                main.SetSaveData(languageData["menufrmsavesd"].ToString ());
                main.SetExportData(languageData["menufrmsaveed"].ToString ());
                main.BTNSave(languageData["menufrmsavebtn"].ToString ());
                main.BTNEsc(languageData["menufrmsavecancelbtn"].ToString ());
#endif
                dataFlag = true;
            }
#if WPF
            main.SetPopupState(true);
            main.SetSaveDataFocus();
#endif
        }
        private void btnEnter_Click(object sender, EventArgs e)
        {
#if WPF
            if (main.GetIsOpenFlag()) SendAction(main.GetDataAction());
            else if (main2.GetIsOpenFlag()) SendAction(main2.GetDiagnosisAction());
#endif
        }
        private void btnEsc_Click(object sender, EventArgs e)
        {
#if WPF
            if (main.GetIsOpenFlag()) main.SetPopupState(false);
            else if (main2.GetIsOpenFlag()) main2.SetPopupState(false);
#endif
        }
        /// <summary>
        /// Btnlabel1 and Btnlabel2 both send the open popup's chosen action and then close that
        /// popup.
        /// </summary>
        private void Btnlabel1_Click(object sender, EventArgs e)
        {
#if WPF
            if (main.GetIsOpenFlag())
#endif
            {
#if WPF
                SendAction(main.GetDataAction());
                main.SetPopupState(false);
#endif
            }
#if WPF
            else if (main2.GetIsOpenFlag())
#endif
            {
#if WPF
                SendAction(main2.GetDiagnosisAction());
                main2.SetPopupState(false);
#endif
            }
        }
        private void Btnlabel2_Click(object sender, EventArgs e)
        {
#if WPF
            if (main.GetIsOpenFlag())
#endif
            {
#if WPF
                SendAction(main.GetDataAction());
                main.SetPopupState(false);
#endif
            }
#if WPF
            else if (main2.GetIsOpenFlag())
#endif
            {
#if WPF
                SendAction(main2.GetDiagnosisAction());
                main2.SetPopupState(false);
#endif
            }
        }

        /// <summary>
        /// 发送控制命令
        /// </summary>
        /// <param name="type">1：允许诊断 2：禁止诊断 3：保存数据 4：导出数据</param>
        private void SendAction(int type)
        {
            // The action codes are 1 to allow diagnosis, 2 to prohibit it, 3 to save and 4 to
            // export. Any other value does nothing.
            if (type == 1)
            {
                //诊断许可
                Logs.LogInfo("============发送指令1===========");
                PubParameterUnit.G_Diagnosis_Flag = true;
                BLL.clsDiagnosis.subThreadDiagnosis(true);
            }
            else if (type == 2)
            {
                //禁止诊断
                Logs.LogInfo("============发送指令2===========");
                // Like type 1, type 2 also sets G_Diagnosis_Flag, so diagnosis time starts
                // counting.
                PubParameterUnit.G_Diagnosis_Flag = true;
                BLL.clsDiagnosis.subThreadDiagnosis(false);
            }
            else if (type == 3)
            {
                //保存数据
                Logs.LogInfo("============发送指令3===========");
                // As in saveData_Click, 0 means success and any other value is a failure.
                int re = PublicAPI.SendMessage(E_SendMessage.pubSyncMessageIDMain7, "保存数据库");
                if (re != 0)
                {
                    //保存失败
                    string msg = LanguageUnit.GetLanguageErrorMessage("101");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxKindError, msg);
                }
                else
                {
                    //保存成功
                    string msg = LanguageUnit.GetLanguageErrorMessage("102");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxKindOkCancel, msg);
                }
            }
            else if (type == 4)
            {
                //导出数据
                Logs.LogInfo("============发送指令4===========");
                // This path takes the export form from GetWindow, while the export menu item
                // builds a new form each time.
                S_ExportFileFrm exportDataFileFrm = S_ExportFileFrm.GetWindow();
                exportDataFileFrm.ShowDialog();
            }
        }
        #endregion

        #region 切换界面
        /// <summary>
        /// 根据界面名称跳转界面
        /// </summary>
        /// <param name="frmName"></param>
        private void ShowChildFrm(String frmName)
        {
            try
            {
                foreach (Form f in this.MdiChildren)
                {
                    if (f.Name == frmName)
                    {
                        f.Activate();
                        break;
                    }
                }
            }
            catch (Exception er)
            {
                Logs.LogInfo("切换子界面异常", er);
            }
        }
        #endregion

        #region 按钮样式切换
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 高级设置鼠标经过样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Advanced_SettingBT_MouseDown(object sender, MouseEventArgs e)
        {
            panel12.Image = Properties.Resources.Advanced_Setting_Pressed;
        }
        /// <summary>
        /// 鼠标离开子菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Advanced_SettingBT_MouseLeave(object sender, EventArgs e)
        {
            panel12.Image = Properties.Resources.Advanced_Setting;
        }
        /// <summary>
        /// 高级设置鼠标移动样式事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Advanced_SettingBT_MouseMove(object sender, MouseEventArgs e)
        {
            panel12.Image = Properties.Resources.Advanced_Setting_hover;
        }
        /// <summary>
        /// 诊断按钮鼠标经过
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void diagnnosisBtn_MouseDown(object sender, MouseEventArgs e)
        {
            diagnnosisBtn.btnImage = UI.Properties.Resources.Diagnosis_pressed;
        }

        /// <summary>
        /// 诊断按钮鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void diagnnosisBtn_MouseLeave(object sender, EventArgs e)
        {
            diagnnosisBtn.btnImage = UI.Properties.Resources.Diagnosis;
        }

        /// <summary>
        /// 诊断按键鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void diagnnosisBtn_MouseMove(object sender, MouseEventArgs e)
        {
            diagnnosisBtn.btnImage = UI.Properties.Resources.Diagnosis_hover;
        }

        /// <summary>
        /// 数据保存按钮鼠标经过
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataBtn_MouseDown(object sender, MouseEventArgs e)
        {
            dataBtn.btnImage = UI.Properties.Resources.DataProcess_pressed;
        }

        /// <summary>
        /// 数据保存按钮鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataBtn_MouseLeave(object sender, EventArgs e)
        {
            dataBtn.btnImage = UI.Properties.Resources.DataProcess;
        }

        /// <summary>
        /// 数据保存按键鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataBtn_MouseMove(object sender, MouseEventArgs e)
        {
            dataBtn.btnImage = UI.Properties.Resources.DataProcess_hover;
        }

        /// <summary>
        /// 主窗体最小化按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MinCBW_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void GraphsChartBtn_Paint(object sender, PaintEventArgs e) {
        }

        #endregion

        private void timerDongle_Tick(object sender, EventArgs e)
        {
          
        }

        private void MainFrm_Deactivate(object sender, EventArgs e)
        {
            
        }

        private void MainFrm_SizeChanged(object sender, EventArgs e)
        {
        }

    }
}
