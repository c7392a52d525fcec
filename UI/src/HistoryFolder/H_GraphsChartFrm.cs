/*
 * Holds one history chart window with two plots, created on demand by GetWindow. RefreshData moves
 * both plots' time cursors to the current playback frame. The form shares state through
 * PubParameterUnit: it reads the step direction and the current frame, sets the active-chart
 * letter, and keeps H_isGraphsChartPlay equal to its own visibility. A close by the user only
 * hides the window unless subSetMainCloseFlag(true) was called first, so the instance and its
 * plots survive between openings. The hotkey methods bring the window up, mark a chart active and
 * focus it.
 */
using System;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.LogUnit;
using UI.MonitorFolder;

namespace UI.HistoryFolder
{
    /// <summary>
    /// 历史曲线视图(独立窗体)：曲线在参数保存时从数据库读出，回放时移动时间游标
    /// </summary>
    public partial class H_GraphsChartFrm : Form
    {
        private static H_GraphsChartFrm instance;

        //主窗体关闭时为真：此时关闭窗体，否则关闭只是隐藏
        private bool boolMainClose = false;

        public static H_GraphsChartFrm GetWindow()
        {
            // A disposed instance is replaced, so after a real close the next call builds a new
            // window.
            if (instance == null || instance.IsDisposed)
            {
                instance = new H_GraphsChartFrm();
            }
            return instance;
        }

        public H_GraphsChartFrm()
        {
            InitializeComponent();
            M_GraphsChartFrm.subSetChartLanguage(this, "H_GraphsChartFrm", plotW1, plotW2);
        }

        /// <summary>
        /// 换帧：时间游标移到当前帧(后退时按前一帧处理)
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // When the flag shows playback stepped back, both plots move backwards to the
                // frame time. Otherwise they move forwards.
                if (PubParameterUnit.Ghraps_Pre_Flag)
                {
                    plotW1.subMovePre(PubParameterUnit.Cur_FrNoDateTime, PubParameterUnit.Cur_FrameNo);
                    plotW2.subMovePre(PubParameterUnit.Cur_FrNoDateTime, PubParameterUnit.Cur_FrameNo);
                }
                else
                {
                    plotW1.subMoveNext(PubParameterUnit.Cur_FrNoDateTime, PubParameterUnit.Cur_FrameNo);
                    plotW2.subMoveNext(PubParameterUnit.Cur_FrNoDateTime, PubParameterUnit.Cur_FrameNo);
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("历史曲线换帧错误！", ex);
            }
        }

        public void subSetMainCloseFlag(bool flag)
        {
            boolMainClose = flag;
        }

        public void ChartW1hotkey()
        {
            SetChartActive();
            // "A" and "B" stand for plotW1 and plotW2 in the shared setting. The Enter handlers
            // set the same letters when focus arrives by another route.
            PubParameterUnit.G_strChartActive = "A";
            plotW1.Focus();
        }

        public void ChartW2hotkey()
        {
            SetChartActive();
            PubParameterUnit.G_strChartActive = "B";
            plotW2.Focus();
        }

        public void SetChartActive()
        {
            if (!this.Visible) this.Show();
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        //显示时参与回放换帧
        private void H_GraphsChartFrm_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the window also raises this event, so the flag is false whenever the window
            // is hidden.
            PubParameterUnit.H_isGraphsChartPlay = this.Visible;
        }

        private void H_GraphsChartFrm_KeyDown(object sender, KeyEventArgs e)
        {
            M_GraphsChartFrm.subChartKeyDown(e, plotW1, plotW2);
        }

        private void plotW1_Enter(object sender, EventArgs e)
        {
            PubParameterUnit.G_strChartActive = "A";
        }

        private void plotW2_Enter(object sender, EventArgs e)
        {
            PubParameterUnit.G_strChartActive = "B";
        }

        private void H_GraphsChartFrm_Resize(object sender, EventArgs e)
        {
            // The top panel takes half the client height and the bottom panel fills the rest. For
            // example, 860 gives 430 each.
            panel1.Height = this.ClientSize.Height / 2;
        }

        private void H_GraphsChartFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close before the main window closes becomes a hide. A close for any
            // other reason, or after the main-close flag is set, goes through and clears the play
            // flag.
            if (!boolMainClose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
            PubParameterUnit.H_isGraphsChartPlay = false;
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private PlotUnit.ControlUnit.plotW plotW1;
        private PlotUnit.ControlUnit.plotW plotW2;

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.plotW1 = new PlotUnit.ControlUnit.plotW();
            this.plotW2 = new PlotUnit.ControlUnit.plotW();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.plotW1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 430);
            // 
            // plotW1
            // 
            this.plotW1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotW1.Name = "plotW1";
            this.plotW1.Enter += new System.EventHandler(this.plotW1_Enter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.plotW2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // plotW2
            // 
            this.plotW2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotW2.Name = "plotW2";
            this.plotW2.Enter += new System.EventHandler(this.plotW2_Enter);
            // 
            // H_GraphsChartFrm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 860);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "H_GraphsChartFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graphs (history)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.H_GraphsChartFrm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.H_GraphsChartFrm_KeyDown);
            this.Resize += new System.EventHandler(this.H_GraphsChartFrm_Resize);
            this.VisibleChanged += new System.EventHandler(this.H_GraphsChartFrm_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
