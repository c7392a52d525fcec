/*
 * Drives the history playback window. Toolbar handlers open or reuse MDI child views of recorded
 * data and hand each one this form's toolbar buttons, play button and frame and time labels. A new
 * view also runs a *_Clk helper, which sets IsButtonUSE so that play, the frame step buttons and
 * search respond. Playback state is shared through static PubParameterUnit fields: isStart, the
 * H_is…ChartPlay flags, Cur_FrameNo and H_ScroBar_DiffValue. timer1, the frame buttons and search
 * move hScrollBar1, and subFrameNoDataChange reloads the frame and refreshes every flagged view.
 * WinFrmInit must run first, because it sets the scroll range and the offset that turns a scroll
 * position into a frame number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Drawing;
using PlotUnit;
using System.Threading;
using CommonUnit;

namespace UI
{
    public partial class MainFrmHis : Form
    {
        #region 公共方法

        /// <summary>
        /// 显示tool日期
        /// </summary>
        private void ShowDateFunction()
        {
            // When called from a worker thread, the method marshals itself onto the UI thread with
            // Invoke and the ShowDateThreadWork delegate, so the else branch only ever runs on the
            // UI thread.
            if (topNavigationPanel2.InvokeRequired)
            {
                ShowDateThreadWork sh = new ShowDateThreadWork(this.ShowDateFunction);
                this.Invoke(sh);
            }
            else
            {
                DateTime dtShowTime = DateTime.Now;
                long lRunHours;
                string sDateTime;
                // The prefix ++ increments PubParameterUnit.RunTime itself before the multiply;
                // e.g. RunTime 59 becomes 60 and lRunHours is 60000, which is the value handed to
                // FormatTime.
                lRunHours = ++PubParameterUnit.RunTime * 1000;
                sDateTime = PubMethodUnit.FormatTime(lRunHours);
            }
        }

        #endregion

        #region FormClose

        /// <summary>
        /// Form关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭数据库
            BLL.clsHistory.dbClose();
            // The database is closed first, then Environment.Exit ends the whole process with code
            // 0, so other open forms and threads stop along with this window.
            Environment.Exit(0);
        }

        #endregion

        #region 高级设置标签 按钮

        /// <summary>
        /// 高级设置标签 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Advanced_SettingLbl_Click(object sender, EventArgs e)
        {
            // isOpenConfigFrm keeps the config window to one instance; this handler only sets the
            // flag, so while it stays true further clicks do nothing.
            if (!PubParameterUnit.isOpenConfigFrm)
            {
                frmConfigFrm frm = new frmConfigFrm();
                frm.flag = 2;
                frm.Show();
                PubParameterUnit.isOpenConfigFrm = true;
            }
        }
        
        #endregion

        #region 四个show图形按钮

        /// <summary>
        /// System Status 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysStaBtn_Click(object sender, EventArgs e)
        {
            // Every view button except the code list is gated on ImDBresult and silently does
            // nothing while it is false.
            if (!PubParameterUnit.ImDBresult)
            {
                return;
            }

            // The existing child is reused unless it was never made or has been disposed; a
            // modeless form is disposed when closed, so the next click after closing builds a
            // fresh one.
            if (systemStatusFrm == null ||
            systemStatusFrm.IsDisposed)
            {
                PubParameterUnit.H_ChartChanged = "systemStatus";
                systemStatusFrm = HistoryFolder.H_SystemStatusFrm.GetWindow();
                //设置 子窗体的父容器
                systemStatusFrm.MdiParent = this;
                // The child gets references to the shared toolbar buttons, the play button and the
                // frame and time labels, so it works on these same controls rather than its own
                // copies.
                systemStatusFrm.SysStaBtn = SysStaBtn;
                systemStatusFrm.RefriSysBtn = RefriSysBtn;
                systemStatusFrm.RefriCycleBtn = RefriCycleBtn;
                systemStatusFrm.GraphsChartBtn = GraphsChartBtn;
                systemStatusFrm.ListDataBtn = ListDataBtn;
                systemStatusFrm.CodeListBtn = CodeListBtn;
                systemStatusFrm.PlybtClk = this.h_PlayBT1;
                systemStatusFrm.HisMainFrNoTxb = this.lblFrameNo;
                systemStatusFrm.HisMainDateTxb = this.lblTime;
                this.systemStatusFrm.Show();
            }
            else
            {
                systemStatusFrm.Activate();
            }
            // Finds the child by its Name and stores its window handle, cast to int, in
            // PublicAPI.SystemStatusFrmHandle; reading Handle creates the native window if it does
            // not exist yet.
            foreach (Form f in this.MdiChildren)
            {
                if (f.Name == "H_SystemStatusFrm")
                {
                    IntPtr ptr;
                    ptr = f.Handle; //获取子窗体句柄            
                    Console.WriteLine("子窗体H_SystemStatusFrm的句柄为 {0}",
                    ptr);
                    PublicAPI.SystemStatusFrmHandle = (int)ptr;
                    break;
                }
            }
            // Unlike the other view buttons, this enables playback in both branches, so
            // re-activating an existing system status view also re-arms the play button.
            SysStaBT_Clk();
        }

        /// <summary>
        /// 图形示系统状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void systemStatusBT_Click(object sender, EventArgs e)
        {
            if (!PubParameterUnit.ImDBresult)
            {
                return;
            }

            // This variant skips the reuse check and always asks GetWindow for the window, opens
            // it maximized, and does not pass the toolbar button references.
            PubParameterUnit.H_ChartChanged = "systemStatus";
            systemStatusFrm = HistoryFolder.H_SystemStatusFrm.GetWindow();
            //设置 子窗体的父容器
            systemStatusFrm.MdiParent = this;
            systemStatusFrm.PlybtClk = this.h_PlayBT1;
            systemStatusFrm.HisMainFrNoTxb = this.lblFrameNo;
            systemStatusFrm.HisMainDateTxb = this.lblTime;
            systemStatusFrm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            systemStatusFrm.Show();

            foreach (Form f in this.MdiChildren)
            {
                if (f.Name == "H_SystemStatusFrm")
                {
                    IntPtr ptr;
                    ptr = f.Handle; //获取子窗体句柄            
                    Console.WriteLine("子窗体H_SystemStatusFrm的句柄为 {0}",
                    ptr);
                    PublicAPI.SystemStatusFrmHandle = (int)ptr;
                    break;
                }
            }
            SysStaBT_Clk();
        }

        /// <summary>
        /// 图形示制冷系统状态按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefriSysBtn_Click(object sender, EventArgs e)
        {
            if (!PubParameterUnit.ImDBresult)
            {
                return;
            }

            // Same open-or-activate pattern as SysStaBtn_Click, except that RefSysBT_Clk runs only
            // when a new window is built.
            if (refriSystemFrm == null ||
            refriSystemFrm.IsDisposed)
            {
                PubParameterUnit.H_ChartChanged = "RefriSystem";
                refriSystemFrm = HistoryFolder.H_RefriSystemFrm.GetWindow();
                //设置 子窗体的父容器
                refriSystemFrm.MdiParent = this;
                refriSystemFrm.SysStaBtn = SysStaBtn;
                refriSystemFrm.RefriSysBtn = RefriSysBtn;
                refriSystemFrm.RefriCycleBtn = RefriCycleBtn;
                refriSystemFrm.GraphsChartBtn = GraphsChartBtn;
                refriSystemFrm.CodeListBtn = CodeListBtn;
                refriSystemFrm.ListDataBtn = ListDataBtn;
                refriSystemFrm.PlybtClk = this.h_PlayBT1;
                refriSystemFrm.HisMainFrNoTxb = this.lblFrameNo;
                refriSystemFrm.HisMainDateTxb = this.lblTime;
                this.refriSystemFrm.Show();
                RefSysBT_Clk();
            }
            else
            {
                refriSystemFrm.Activate();
            }
        }

        /// <summary>
        /// 图形示制冷循环按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefriCycleBtn_Click(object sender, EventArgs e)
        {
            if (!PubParameterUnit.ImDBresult)
            {
                return;
            }

            if (refriCycleFrm == null ||
                refriCycleFrm.IsDisposed)
            {
                // The H_ChartChanged value is "efriCycle" exactly as written here, so any code
                // comparing against it must use the same text.
                PubParameterUnit.H_ChartChanged = "efriCycle";
                refriCycleFrm = HistoryFolder.H_RefriCycleFrm.GetWindow();
                //设置 子窗体的父容器
                refriCycleFrm.MdiParent = this;
                refriCycleFrm.SysStaBtn = SysStaBtn;
                refriCycleFrm.RefriSysBtn = RefriSysBtn;
                refriCycleFrm.RefriCycleBtn = RefriCycleBtn;
                refriCycleFrm.GraphsChartBtn = GraphsChartBtn;
                refriCycleFrm.CodeListBtn = CodeListBtn;
                refriCycleFrm.ListDataBtn = ListDataBtn;
                refriCycleFrm.PlybtClk = this.h_PlayBT1;
                refriCycleFrm.HisMainFrNoTxb = this.lblFrameNo;
                refriCycleFrm.HisMainDateTxb = this.lblTime;
                this.refriCycleFrm.Show();
                RefrCyeBT_Clk();
            }
            else
            {
                refriCycleFrm.Activate();
            }

        }

        /// <summary>
        /// 图形示曲线图按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GraphsChartBtn_Click(object sender, EventArgs e)
        {
            if (!PubParameterUnit.ImDBresult)
            {
                return;
            }

            // The graphs window gets no MdiParent, so it stays top-level, and it has four cases:
            // build new, restore from minimized, re-show a hidden window, or just activate.
            if (GraphsFrm == null ||
            GraphsFrm.IsDisposed)
            {
                PubParameterUnit.H_ChartChanged = "graphs";
                GraphsFrm = HistoryFolder.H_GraphsChartFrm.GetWindow();
                this.GraphsFrm.Show();
                GraphsBtn_Clk();
                GraphsFrm.Activate();
            }
            else if (GraphsFrm.WindowState == FormWindowState.Minimized)
            {
                GraphsFrm.WindowState = FormWindowState.Normal;
                GraphsFrm.Activate();
            }
            else if (!GraphsFrm.Visible)
            {
                // The graphs play flag is set again before the window becomes visible, so the play
                // toggle and subFrameNoDataChange treat it as playing.
                PubParameterUnit.H_isGraphsChartPlay = true;
                GraphsFrm.Visible = true;
                GraphsFrm.Focus();
            }
            else
            {
                GraphsFrm.Activate();
            }
        }

        /// <summary>
        /// 另一页面历史数据按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListDataBtn_Click_1(object sender, EventArgs e)
        {
            if (!PubParameterUnit.ImDBresult)
            {
                return;
            }

            if (ListDataFrm == null || ListDataFrm.IsDisposed)
            {
                PubParameterUnit.H_ChartChanged = "listData";
                ListDataFrm = HistoryFolder.H_ListDataFrm.GetWindow();
                //设置 子窗体的父容器
                ListDataFrm.MdiParent = this;
                ListDataFrm.SysStaBtn = SysStaBtn;
                ListDataFrm.RefriSysBtn = RefriSysBtn;
                ListDataFrm.RefriCycleBtn = RefriCycleBtn;
                ListDataFrm.GraphsChartBtn = GraphsChartBtn;
                ListDataFrm.CodeListBtn = CodeListBtn;
                ListDataFrm.ListDataBtn = ListDataBtn;
                ListDataFrm.PlybtClk = this.h_PlayBT1;
                ListDataFrm.HisMainFrNoTxb = this.lblFrameNo;
                ListDataFrm.HisMainDateTxb = this.lblTime;
                this.ListDataFrm.Show();
                LiDaBT_Clk();
            }
            else
            {
                ListDataFrm.Activate();
            }
        }

        /// <summary>
        /// 历史页面条码列表按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CodeListBtn_Click_1(object sender, EventArgs e)
        {
            // The code list is gated on IsButtonUSE instead of ImDBresult, so it opens only after
            // a view's *_Clk helper has run and before a pause with no playing views clears the
            // flag.
            if (!IsButtonUSE)
            {
                return;
            }

            if (frmCodeList == null || frmCodeList.IsDisposed)
            {
                // Comes from MonitorFolder and receives only the toolbar buttons, not the play
                // button or the frame and time labels.
                frmCodeList = UI.MonitorFolder.M_CodeListFrm.GetWindow();
                frmCodeList.MdiParent = this;
                frmCodeList.SysStaBtn = SysStaBtn;
                frmCodeList.RefriSysBtn = RefriSysBtn;
                frmCodeList.RefriCycleBtn = RefriCycleBtn;
                frmCodeList.GraphsChartBtn = GraphsChartBtn;
                frmCodeList.CodeListBtn = CodeListBtn;
                frmCodeList.ListDataBtn = ListDataBtn;
                this.frmCodeList.Show();
            }
            else
            {
                frmCodeList.Activate();
            }
        }
        
        #endregion

        #region 面板事件

        private void systemItemPanel_Paint(object sender, PaintEventArgs e)
        {
            int width = this.systemItemPanel.Width;
            int height = this.systemItemPanel.Height;
        }

        #endregion

        #region WinFrmInit

        /// <summary>
        /// 历史页面form初始化
        /// </summary>
        public void WinFrmInit()
        {
            // Scroll positions are 1-based and cover the frame range: with H_ScroBar_Min 101 and
            // H_ScroBar_Max 150, Maximum is 50, DiffValue is 100, and position 1 maps to frame
            // 101.
            hScrollBar1.Maximum = PubParameterUnit.H_ScroBar_Max - PubParameterUnit.H_ScroBar_Min+1;
            hScrollBar1.Minimum = 1;
            //用于pointerPos控件 2015.01.13
            hisPlayBarCtrl1.Maximum = PubParameterUnit.H_ScroBar_Max - PubParameterUnit.H_ScroBar_Min+1;
            hisPlayBarCtrl1.Minimum = 1;
            // H_ScroBar_DiffValue is the offset that every frame and scroll-position conversion in
            // this class adds or subtracts.
            PubParameterUnit.H_ScroBar_DiffValue = PubParameterUnit.H_ScroBar_Min - 1;
            hisPlayBarCtrl1.hScrollBar = hScrollBar1;
            PubParameterUnit.Cur_FrameNo = hScrollBar1.Value + PubParameterUnit.H_ScroBar_DiffValue;
            lblTotalFrameNo.Text = PubParameterUnit.H_ScroBar_Max.ToString();
            lblFrameNo.Text = PubParameterUnit.H_ScroBar_Min.ToString();
            lblTime.Text = "---- ----";
            // timer2 polls the configured playback frequency every 500 ms; see timer2_Tick.
            timer2.Interval = 500;
            timer2.Start();
            button1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button2.FlatAppearance.MouseDownBackColor = Color.Transparent;

            //面板中显示当前数据
            BLL.clsHistory.InsertQuery(PubParameterUnit.Cur_FrameNo);

            // The data selection combo is filled from the search parameter list, and the condition
            // combo gets the three comparison operators the search accepts.
            string[] s = SearchCombParameter.p_subGetSearchParameter().ToArray();
            MainFrmHisDataSelction.Items.AddRange(s);
            MainFrmHisCondition.Items.Add(">");
            MainFrmHisCondition.Items.Add("<");
            MainFrmHisCondition.Items.Add("=");

        }

        #endregion

        #region ToolTip

        /// <summary>
        /// ToolTip
        /// </summary>
        private void ToolTip()
        {
            ToolTip toolTip = new ToolTip();
            //设置是否总是显示
            toolTip.ShowAlways = true;
        }

        #endregion


        /// <summary>
        /// 历史选择路径
        /// </summary>
        /// <returns></returns>
        public static Boolean filePath()
        {
            // Returns true only when the user confirms a non-empty file name, which is stored in
            // PublicAPI.DBURL; on cancel it returns false and DBURL is left unchanged.
            Boolean isB = false;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = @"c:\";
            // FilterIndex 1 picks the first pair, so the dialog opens showing *.db files.
            ofd.Filter = "db files (*.db)|*.db|" + "Allfiles(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(ofd.FileName))
                {
                    PublicAPI.DBURL = ofd.FileName;
                    return true;
                }
                else
                {
                    return isB;
                }
            }
            else
                return isB;
        }

        #region Button 点击  Color

        /// <summary>
        /// All five *_Clk helpers have identical bodies: they enable the play button and set both
        /// IsButtonUSE and boolPlayMayClick, which unlocks play, frame stepping, search and the
        /// code list.
        /// </summary>
        public void SysStaBT_Clk()
        {
            if (!h_PlayBT1.Enabled)
            {
                h_PlayBT1.Enabled = true;
            }
            IsButtonUSE = true;
            PubParameterUnit.boolPlayMayClick = true;
        }

        public void RefSysBT_Clk()
        {
            if (!h_PlayBT1.Enabled)
            {
                h_PlayBT1.Enabled = true;
            }
            IsButtonUSE = true;
            PubParameterUnit.boolPlayMayClick = true;
        }

        public void RefrCyeBT_Clk()
        {
            if (!h_PlayBT1.Enabled)
            {
                h_PlayBT1.Enabled = true;
            }
            IsButtonUSE = true;
            PubParameterUnit.boolPlayMayClick = true;
        }

        public void LiDaBT_Clk()
        {
            if (!h_PlayBT1.Enabled)
            {
                h_PlayBT1.Enabled = true;
            }
            IsButtonUSE = true;
            PubParameterUnit.boolPlayMayClick = true;
        }

        public void GraphsBtn_Clk()
        {
            if (!h_PlayBT1.Enabled)
            {
                h_PlayBT1.Enabled = true;
            }
            IsButtonUSE = true;
            PubParameterUnit.boolPlayMayClick = true;
        }

        #endregion

        #region 播放按钮事件
        /// <summary>
        /// 播放按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void h_PlayBT1_Click(object sender, EventArgs e)
        {
            // IsButtonUSE is checked first, and Ghraps_Pre_Flag is cleared before the ImDBresult
            // check, so the flag is reset even when the database check then returns.
            if (!IsButtonUSE) { return; }
            PubParameterUnit.Ghraps_Pre_Flag = false;
            if (!PubParameterUnit.ImDBresult)
            {
                return;
            }
            PubParameterUnit.Ghraps_CP_Flag = false;
            // Starting needs at least one view's play flag; if none is set, a click while stopped
            // changes nothing.
            if (!PubParameterUnit.isStart)
            {
                if (PubParameterUnit.H_isSysStaChartPlay ||
                PubParameterUnit.H_isListChartPlay ||
                PubParameterUnit.H_isRefSysChartPlay ||
                PubParameterUnit.H_isGraphsChartPlay ||
                PubParameterUnit.H_isRefCycChartPlay)
                {
                    {
                        PubParameterUnit.H_noPlay = false;
                        // boolPlayStart makes the graphs view refresh only on the first play;
                        // nothing in this class sets it back to false.
                        if (!boolPlayStart)
                        {
                            if (GraphsFrm != null && !GraphsFrm.IsDisposed)
                            {
                                boolPlayStart = true;
                                GraphsFrm.RefreshData();
                            }
                        }
                        // CFrequency is in seconds, e.g. 2 gives a 2000 ms tick; a value that
                        // Convert.ToInt32 cannot parse throws here, and a result below 1 makes the
                        // Interval setter throw.
                        timer1.Interval = Convert.ToInt32(CommonUnit.PubParameterUnit.G_SystemConfig.CFrequency) * 1000;
                        timer1.Start();
                        // The frame step buttons are disabled while playing so manual steps cannot
                        // run against the timer.
                        button1.Enabled = false;
                        button2.Enabled = false;
                        PubParameterUnit.isStart = true;
                        if (MainFrmHisStopPlay.Visible == false)
                        {
                            MainFrmHisStopPlay.Visible = true;
                        }
                        if (MainFrmHisAutoPlay.Visible == true)
                        {
                            MainFrmHisAutoPlay.Visible = false;
                        }
                        h_PlayBT1.BackgroundImage = global::UI.Properties.Resources.Pause;
                    }
                }
            }
            else
            {
                // Pause branch: stop timer1, re-enable stepping, clear isStart and swap the stop
                // and auto-play indicators.
                if (MainFrmHisAutoPlay.Visible == false)
                {
                    MainFrmHisAutoPlay.Visible = true;
                }
                if (MainFrmHisStopPlay.Visible == true)
                {
                    MainFrmHisStopPlay.Visible = false;
                }
                timer1.Stop();
                PubParameterUnit.H_noPlay = true;
                button1.Enabled = true;
                button2.Enabled = true;
                PubParameterUnit.isStart = false;
                // When no view is flagged as playing, IsButtonUSE is cleared, which locks play,
                // stepping, search and the code list until a view button runs its *_Clk helper
                // again.
                if (!PubParameterUnit.H_isSysStaChartPlay &&
                    !PubParameterUnit.H_isRefSysChartPlay &&
                    !PubParameterUnit.H_isListChartPlay &&
                    !PubParameterUnit.H_isGraphsChartPlay &&
                    !PubParameterUnit.H_isRefCycChartPlay)
                {
                    IsButtonUSE = false;
                    PubParameterUnit.boolPlayMayClick = false;
                    h_PlayBT1.BackgroundImage = global::UI.Properties.Resources.Play;
                }
                // A call with both arguments null comes from btnHistorySearch_Click pausing
                // playback; it forces the Play image even while views are still flagged.
                if (sender == null && e == null)
                {
                    h_PlayBT1.BackgroundImage = global::UI.Properties.Resources.Play;
                }
            }
        }
        #endregion

        #region 显示时间
        /// <summary>
        /// 历史页面显示 工具栏 时间
        /// </summary>
        public void ShowDateTime()
        {
            // The same self-Invoke pattern as ShowDateFunction keeps the label updates on the UI
            // thread.
            if (lblFrameNo.InvokeRequired)
            {
                ShowDateThreadWork sh = new ShowDateThreadWork(this.ShowDateTime);
                this.Invoke(sh);
            }
            else
            {
                lblFrameNo.Text = PubParameterUnit.Cur_FrameNo.ToString();
                // The "/" in the custom format is the culture's date separator, so output such as
                // 03/15/2020 14:05:09 may show a different separator under another culture.
                lblTime.Text = PubParameterUnit.Cur_FrNoDateTime.ToString("MM/dd/yyyy") + " " + PubParameterUnit.Cur_FrNoDateTime.ToString("HH:mm:ss");
            }
        }
        #endregion

        #region  Timer timer1_Tick
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 stops itself when no view is playing and clears isTimer, which lets
            // subFrameNoDataChange start it again after a search.
            if (!PubParameterUnit.H_isSysStaChartPlay &&
                !PubParameterUnit.H_isRefSysChartPlay &&
                !PubParameterUnit.H_isRefCycChartPlay &&
                !PubParameterUnit.H_isListChartPlay &&
                !PubParameterUnit.H_isGraphsChartPlay)
            {
                timer1.Stop();
                isTimer = false;
                return;
            }
            // A position outside the range skips the tick without changing anything.
            if (hScrollBar1.Value > hScrollBar1.Maximum || hScrollBar1.Value < hScrollBar1.Minimum)
            {
                return;
            }
            else if (hScrollBar1.Value == hScrollBar1.Maximum)
            {
                // At the last position, playback ends: the UI returns to the play state, isStart
                // is cleared and the timer stops.
                MainFrmHisAutoPlay.Visible = true;
                MainFrmHisStopPlay.Visible = false;
                h_PlayBT1.BackgroundImage = global::UI.Properties.Resources.Play;
                PubParameterUnit.isStart = false;
                timer1.Stop();
            }
            else
            {
                // Each tick advances one frame and keeps hisPlayBarCtrl1 in step with hScrollBar1,
                // restating the playing UI state each time.
                MainFrmHisStopPlay.Visible = true;
                MainFrmHisAutoPlay.Visible = false;
                h_PlayBT1.BackgroundImage = global::UI.Properties.Resources.Pause;
                PubParameterUnit.isStart = true;
                hScrollBar1.Value = hScrollBar1.Value + 1;
                //用于pointerPos控件
                hisPlayBarCtrl1.Value = hisPlayBarCtrl1.Value + 1;
            }
        }
        #endregion

        #region 预一帧+事件
        /// <summary>
        /// 预一帧事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Stepping back works only while paused and above Minimum, e.g. from position 1
            // nothing happens.
            if (!IsButtonUSE) { return; }
            if (!PubParameterUnit.isStart)
            {
                if (hScrollBar1.Value > hScrollBar1.Minimum && hScrollBar1.Value <= hScrollBar1.Maximum)
                {
                    // Ghraps_Pre_Flag marks a backward step; play and the next-frame button clear
                    // it.
                    PubParameterUnit.Ghraps_Pre_Flag = true;
                    hScrollBar1.Value = hScrollBar1.Value - 1;
                    //用于pointerPos控件
                    hisPlayBarCtrl1.Value = hisPlayBarCtrl1.Value - 1;
                    // Each step swaps the label image between PreFrame1 and PreFrame, tracked by
                    // btpic1; if the resource is null, both the image and the flag stay as they
                    // were.
                    if (btpic1 == false)
                    {
                        if (global::UI.Properties.Resources.PreFrame1 != null)
                        {
                            lblPreFrameNo.BackgroundImage = global::UI.Properties.Resources.PreFrame1;
                            btpic1 = true;
                        }
                    }
                    else
                    {
                        if (global::UI.Properties.Resources.PreFrame != null)
                        {
                            lblPreFrameNo.BackgroundImage = global::UI.Properties.Resources.PreFrame;
                            btpic1 = false;
                        }

                    }
                }
            }
        }
        #endregion

        #region 后一帧-事件
        /// <summary>
        /// 后一帧事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!IsButtonUSE) { return; }
            PubParameterUnit.Ghraps_Pre_Flag = false;
            if (!PubParameterUnit.isStart)
            {
                // Stepping forward works only while paused and below Maximum, so it stops at the
                // last frame.
                if (hScrollBar1.Value >= hScrollBar1.Minimum && hScrollBar1.Value < hScrollBar1.Maximum)
                {
                    hScrollBar1.Value = hScrollBar1.Value + 1;
                    //用于pointerPos控件
                    hisPlayBarCtrl1.Value = hisPlayBarCtrl1.Value + 1;
                    if (btpic2 == false)
                    {
                        if (global::UI.Properties.Resources.NextFrame1 != null)
                        {
                            lblNextFrameNo.BackgroundImage = global::UI.Properties.Resources.NextFrame1;
                            btpic2 = true;
                        }
                    }
                    else
                    {
                        if (global::UI.Properties.Resources.NextFrame != null)
                        {
                            lblNextFrameNo.BackgroundImage = global::UI.Properties.Resources.NextFrame;
                            btpic2 = false;
                        }
                    }
                }
            }

        }
        #endregion

        #region 刷新频率
        /// <summary>
        /// 刷新频率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // TimerCurFre remembers the last applied frequency; e.g. a change from 1 to 3 while
            // timer1 runs stops it, sets 3000 ms and restarts it, so the new interval takes effect
            // at once.
            if (TimerCurFre != Convert.ToInt32(PubParameterUnit.G_SystemConfig.CFrequency))
            {
                if (!timer1.Enabled)
                {
                    TimerCurFre = Convert.ToInt32(PubParameterUnit.G_SystemConfig.CFrequency);
                    timer1.Interval = Convert.ToInt32(CommonUnit.PubParameterUnit.G_SystemConfig.CFrequency) * 1000;
                }
                else
                {
                    timer1.Stop();
                    TimerCurFre = Convert.ToInt32(PubParameterUnit.G_SystemConfig.CFrequency);
                    timer1.Interval = Convert.ToInt32(CommonUnit.PubParameterUnit.G_SystemConfig.CFrequency) * 1000;
                    timer1.Start();
                }
            }
        }
        #endregion

        #region btnHistorySearch+事件

        /// <summary>
        /// 节点搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHistorySearch_Click(object sender, EventArgs e)
        {
            // A running playback is paused first through the play handler's null-argument path, so
            // timer1 cannot move the scroll bar during the search.
            if (!IsButtonUSE) { return; }
            if (PubParameterUnit.isStart)
                h_PlayBT1_Click(null, null);
            h_PlayBT1.Focus();
            // The combo texts are copied into fields on the UI thread before the background call,
            // so subHistorySearch reads strings instead of touching controls from a pool thread.
            MainFrmHisDataSelction1 = MainFrmHisDataSelction.Text;
            MainFrmHisCondition1 = MainFrmHisCondition.Text;
            MainFrmHisSearchrange1 = MainFrmHisSearchrange.Text;
            CrossThreadControl cross = new CrossThreadControl(this.ThreadControl);
            // Delegate BeginInvoke runs ThreadControl on a thread-pool thread and then calls
            // SearchComplete there when it finishes; this asynchronous delegate pattern works only
            // on .NET Framework.
            cross.BeginInvoke(new AsyncCallback(SearchComplete), null);
        }

        /// <summary>
        /// 回调查询历史
        /// </summary>
        /// <param name="reslut"></param>
        private void SearchComplete(IAsyncResult reslut)
        {
            // Under Mono a scroll bar moved from this thread-pool thread can wait forever on the X
            // server, so the rest runs on the UI thread.
            if (hScrollBar1.InvokeRequired)
            {
                this.Invoke(new AsyncCallback(SearchComplete), reslut);
                return;
            }
            // EndInvoke finishes the asynchronous call and rethrows any exception from
            // subHistorySearch, here on the UI thread.
            CrossThreadControl cross = (CrossThreadControl)((System.Runtime.Remoting.Messaging.AsyncResult)reslut).AsyncDelegate;
            cross.EndInvoke(reslut);
            // The result is applied only when DBrecNum is positive, and frame delegateFN is turned
            // back into a scroll position: frame 120 with DiffValue 100 gives position 20.
            if (DBrecNum > 0)
            {
                hScrollBar1.Value = delegateFN-CommonUnit.PubParameterUnit.H_ScroBar_DiffValue;
                //用于pointerPos控件
                hisPlayBarCtrl1.Value = delegateFN - CommonUnit.PubParameterUnit.H_ScroBar_DiffValue;
                subFrameNoDataChange();
            }
        }

        /// <summary>
        /// Requires every view whose play flag is set to exist, because each flagged form is
        /// refreshed without a null check.
        /// </summary>
        private void subFrameNoDataChange()
        {
            if (!IsButtonUSE) { return; }
            // The scroll position becomes a frame number again, e.g. position 20 plus offset 100
            // is frame 120, and that frame is queried before the views refresh.
            PubParameterUnit.Cur_FrameNo = hScrollBar1.Value + PubParameterUnit.H_ScroBar_DiffValue;
            BLL.clsHistory.InsertQuery(PubParameterUnit.Cur_FrameNo);
            //执行换帧数数据
            if (PubParameterUnit.H_isSysStaChartPlay)
            {
                systemStatusFrm.RefreshData();
            }
            if (PubParameterUnit.H_isRefSysChartPlay)
            {
                refriSystemFrm.RefreshData();
            }
            if (PubParameterUnit.H_isListChartPlay)
            {
                ListDataFrm.RefreshData();
            }
            if (PubParameterUnit.H_isGraphsChartPlay)
            {
                GraphsFrm.RefreshData();
            }
            if (PubParameterUnit.H_isRefCycChartPlay)
            {
                refriCycleFrm.RefreshData();
            }
            //修改主页面的显示条数 2015.1.5
            ShowDateTime();
            // isTimer is false only after timer1 stopped itself for lack of playing views, so this
            // restarts it once after a search.
            if (!isTimer)
            {
                if (timer1.Enabled == false)
                {
                    timer1.Start();
                    isTimer = true;
                }
            }
        }

        /// <summary>
        /// 节点搜索事件子方法
        /// </summary>
        public void ThreadControl()
        {
            // Runs on the thread-pool thread started by btnHistorySearch_Click, so
            // subHistorySearch runs off the UI thread.
            subHistorySearch();
        }

        #endregion

    }
}
