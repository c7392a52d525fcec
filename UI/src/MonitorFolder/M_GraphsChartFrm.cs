/*
 * Runs a separate chart window with two plot controls, one above the other, fed from the newest
 * data frame by a one-second timer. Each tick asks MonitorBusiness.GraphsBusiness for the frame
 * split by type. When the system frame number differs from the last one plotted, subSetPointsData
 * uses reflection to find each configured curve's value by type, address and property, then plots
 * it. The keys S, D and 1 go to the plot named by PubParameterUnit.G_strChartActive, which is set
 * by the hotkey methods or by focus. A user close only hides the window, so plotting continues,
 * until subSetMainCloseFlag(true) allows a real close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using Model.Entity;
using Model.Enum;
using PlotUnit.ControlUnit;
using UI.Business;

namespace UI.MonitorFolder
{
    /// <summary>
    /// 曲线视图(独立窗体)：panel1、panel2各一个曲线控件，每一新帧写入各曲线的值
    /// </summary>
    public partial class M_GraphsChartFrm : Form
    {
        /// <summary>
        /// Shared by GetWindow and replaced only after the old window is disposed.
        /// </summary>
        private static M_GraphsChartFrm instance;

        //主窗体关闭时为真：此时关闭窗体，否则关闭只是隐藏(继续描点)
        private bool boolMainClose = false;
        //已描点的帧编号
        private int intLastFrameNo = -1;

        public static M_GraphsChartFrm GetWindow()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new M_GraphsChartFrm();
            }
            return instance;
        }

        public M_GraphsChartFrm()
        {
            InitializeComponent();
            subSetChartLanguage(this, "M_GraphsChartFrm", plotW1, plotW2);
            // The timer starts in the constructor, so points are collected as soon as the window
            // exists, even before it is shown.
            timer1.Start();
        }

        public void subSetMainCloseFlag(bool flag)
        {
            boolMainClose = flag;
        }

        /// <summary>
        /// Alt+C：把曲线窗体提到前面，焦点给曲线1(S/D/1键作用于它)
        /// </summary>
        public void ChartW1hotkey()
        {
            SetChartActive();
            PubParameterUnit.G_strChartActive = "A";
            plotW1.Focus();
        }

        public void ChartW2hotkey()
        {
            SetChartActive();
            PubParameterUnit.G_strChartActive = "B";
            plotW2.Focus();
        }

        /// <summary>
        /// 显示并激活曲线窗体
        /// </summary>
        public void SetChartActive()
        {
            if (!this.Visible) this.Show();
            if (this.WindowState == FormWindowState.Minimized) this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// 每秒取最新一帧，帧编号变化时给两个曲线描点
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // An empty newest-data queue skips the tick without building a frame.
                if (PubMethodUnit.GetUIDataQueue(E_Queue.NewestData) == null) return;
                Dictionary<string, object> dic = MonitorBusiness.GraphsBusiness();
                if (dic == null) return;
                List<SystemEntity> systemList = (List<SystemEntity>)dic["SYSTEM"];
                // An empty system list also skips the tick, because the frame number and date come
                // from its first item.
                if (systemList.Count == 0 || systemList[0].FrameNo == intLastFrameNo) return;
                intLastFrameNo = systemList[0].FrameNo;
                subSetPointsData(plotW1, dic);
                subSetPointsData(plotW2, dic);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图描点错误！", ex);
            }
        }

        /// <summary>
        /// 按曲线的类型、地址、属性从一帧数据中取值写入ShowChartDict，然后描点
        /// </summary>
        public static void subSetPointsData(plotW plot, Dictionary<string, object> dic)
        {
            // The SYSTEM list must not be empty, which timer1_Tick checks before calling this.
            SystemEntity systemEntity = ((List<SystemEntity>)dic["SYSTEM"])[0];
            foreach (ChartShowData chartShowData in plot.ShowChartDict.Values)
            {
                object entity = null;
                // dic[Type] must be enumerable; when several items share an address, the last one
                // wins because the loop does not break.
                foreach (object item in (IEnumerable)dic[chartShowData.Type])
                {
                    if (funGetPropertyText(item, "Address") == chartShowData.Address) entity = item;
                }
                // If no address matched, entity stays null and text comes back null.
                string text = funGetPropertyText(entity, chartShowData.PropertyName);
                //室外机列表中的T4为系统值(环境温度)
                if (text == null) text = funGetPropertyText(systemEntity, chartShowData.PropertyName);

                chartShowData.FrameNo = systemEntity.FrameNo;
                chartShowData.Date = systemEntity.Date;
                // Empty or missing text is shown as "--".
                chartShowData.DisplayValue = string.IsNullOrEmpty(text) ? "--" : text;
                double value;
                // "On" and "off" in any case become 1 and 0, and "23.5" parses as 23.5; anything
                // unparsable, including "" or null, becomes plotW.cErrorValue.
                if (text != null && text.ToLower() == "on") value = 1;
                else if (text != null && text.ToLower() == "off") value = 0;
                else if (!double.TryParse(text, out value)) value = plotW.cErrorValue;
                chartShowData.Value = value;
            }
            plot.SetPointsData();
        }

        //实体属性的文字，没有该属性时为null
        private static string funGetPropertyText(object entity, string propertyName)
        {
            // Null marks a missing property, while a property whose value is null returns "",
            // which lets the caller fall back only on the first.
            if (entity == null || string.IsNullOrEmpty(propertyName)) return null;
            // Names match regardless of case, so "t4" finds a property T4.
            PropertyInfo property = entity.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null) return null;
            object value = property.GetValue(entity, null);
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// 窗体标题及两个曲线控件的多语言(语言文件中该窗体的plotw项)
        /// </summary>
        public static void subSetChartLanguage(Form form, string formName, plotW plot1, plotW plot2)
        {
            try
            {
                LanguageUnit.SetInitLanguage(form, formName, false);
                // Both plots take the same plotw table from the M_GraphsChartFrm entry, whatever
                // formName was passed; on an exception they keep their current texts.
                Hashtable ht = (Hashtable)LanguageUnit.SetInitLanguageByWPF("M_GraphsChartFrm", false)["plotw"];
                plot1.SetLanguageValue(ht);
                plot2.SetLanguageValue(ht);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图多语言错误！", ex);
            }
        }

        /// <summary>
        /// S/D/1键：单游标、双游标、还原，作用于当前曲线(G_strChartActive)
        /// </summary>
        private void M_GraphsChartFrm_KeyDown(object sender, KeyEventArgs e)
        {
            subChartKeyDown(e, plotW1, plotW2);
        }

        public static void subChartKeyDown(KeyEventArgs e, plotW plot1, plotW plot2)
        {
            // Walks down nested containers to the innermost active control, so a text box inside a
            // user control is still recognized.
            Control focused = plot1.FindForm().ActiveControl;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                focused = ((ContainerControl)focused).ActiveControl;
            //输入框中的按键不作快捷键
            if (e.Modifiers != Keys.None || focused is TextBoxBase || focused is ComboBox) return;
            string strKey = null;
            if (e.KeyCode == Keys.S) strKey = "S";
            else if (e.KeyCode == Keys.D) strKey = "D";
            else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1) strKey = "1";
            if (strKey == null) return;
            // Handled is set only for the three shortcut keys; all other keys pass through.
            e.Handled = true;
            // Any value other than "B", including an unset one, sends the key to plot1.
            if (PubParameterUnit.G_strChartActive == "B")
                plot2.subPlotShortcutKey(strKey);
            else
                plot1.subPlotShortcutKey(strKey);
        }

        private void plotW1_Enter(object sender, EventArgs e)
        {
            PubParameterUnit.G_strChartActive = "A";
        }

        private void plotW2_Enter(object sender, EventArgs e)
        {
            PubParameterUnit.G_strChartActive = "B";
        }

        //两个曲线各占一半高度
        private void M_GraphsChartFrm_Resize(object sender, EventArgs e)
        {
            // panel2 fills the rest, so a client height of 860 gives each plot 430.
            panel1.Height = this.ClientSize.Height / 2;
        }

        private void M_GraphsChartFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close becomes a hide; other close reasons, or a close after the
            // main-close flag is set, really close the form.
            if (!boolMainClose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
            // The timer stops so no tick runs against a closing form.
            timer1.Stop();
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private PlotUnit.ControlUnit.plotW plotW1;
        private PlotUnit.ControlUnit.plotW plotW2;
        private System.Windows.Forms.Timer timer1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.plotW1 = new PlotUnit.ControlUnit.plotW();
            this.plotW2 = new PlotUnit.ControlUnit.plotW();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // M_GraphsChartFrm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 860);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "M_GraphsChartFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Graphs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.M_GraphsChartFrm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.M_GraphsChartFrm_KeyDown);
            this.Resize += new System.EventHandler(this.M_GraphsChartFrm_Resize);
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
