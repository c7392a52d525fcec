/*
 * Builds the plot's six Y axes and keeps them in step with yAxisPapameterDict, whose entries are
 * keyed 1 to 6 and are pushed onto plot1.YAxes[0..5] by subSetPlotYAxis. Parameters come from a
 * language resource, from an XML file chosen by the user, or from the right-click axis menu, and
 * each path ends by reapplying them to the plot. A right-click stores the clicked axis in
 * CurrentYAxis, which the hide, share-column, unshare and edit menu handlers then act on. The edit
 * panel works on yAxisPapameterEditDict instead of the live dictionary. Each axis is named
 * yAxisName plus its 1-based index, and several handlers parse that number back out of the name.
 */
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using CommonUnit.ControlUnit;
using CommonUnit;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Types;
using Model.Enum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace PlotUnit.ControlUnit
{
    public partial class plotW : UserControl, InterfaceLanguageText
    {
        /// <summary>
        /// Rebuilds the plot from scratch: it drops all channels, styles the X axis and the
        /// existing first Y axis, appends five hidden Y axes, and then applies the stored
        /// parameters. Any exception is logged, and whatever was set before it stays in place.
        /// </summary>
        private void subPlotInit()
        {
            try
            {
                //清除所有曲线定义
                plot1.Channels.Clear();

                //绑定控件鼠标左键事件
                plot1.DefaultGridLineColor = Color.White;
                // These handlers are attached each time this runs.
                plot1.DataViews[0].DoubleClick += new MouseEventHandler(plot1DataView_DoubleClick);
                plot1.DataViews[0].MouseRight += new MouseEventHandler(plot1DataView_MouseRight);

                //初始化X轴
                var plotXAxis = plot1.XAxes[0];
                plotXAxis.TitleText = "";
                plotXAxis.Span = xSpan;
                // The X window opens at the current time, converted by funGetDoubleTime into the
                // axis's numeric scale, and is xSpan wide.
                plotXAxis.Min = funGetDoubleTime(DateTime.Now);
                plotXAxis.DockPercentStart = 0;
                plotXAxis.DockPercentStop = 1;
                plotXAxis.ScaleDisplay.TickMajor.Color = Color.FromArgb(125, 125, 125);
                plotXAxis.ScaleDisplay.TickMinor.Color = Color.FromArgb(125, 125, 125);
                plotXAxis.ScaleDisplay.TickMajor.ForeColor = Color.FromArgb(64, 64, 64);
                plotXAxis.ScaleDisplay.TickMajor.Length = 7;//刻度线长度
                plotXAxis.GridLines.Visible = false;

                //初始化Y轴
                var yAxis1 = plot1.YAxes[0];
                yAxis1.Visible = true;
                // The name must stay yAxisName followed by the index, because the right-click and
                // menu handlers recover the index with int.Parse after removing yAxisName.
                yAxis1.Name = yAxisName + "1";
                yAxis1.ContextMenuEnabled = false;
                yAxis1.ScaleDisplay.TickMajor.Color = Color.FromArgb(125, 125, 125);
                yAxis1.ScaleDisplay.TickMinor.Color = Color.FromArgb(125, 125, 125);
                yAxis1.ScaleDisplay.TickMajor.ForeColor = Color.FromArgb(64, 64, 64);
                yAxis1.ScaleDisplay.TickMajor.Length = 7;
                yAxis1.GridLines.Color = Color.FromArgb(125, 125, 125);
                yAxis1.GridLines.Major.Style = PlotPenStyle.Solid;
                yAxis1.TitleText = "";
                yAxis1.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Far;
                yAxis1.Title.MarginOuter = 1;
                yAxis1.Title.MarginSpacing = -1.5;
                yAxis1.Title.ForeColor = Color.FromArgb(64, 64, 64);
                yAxis1.Title.Visible = true;
                yAxis1.MouseRight += new MouseEventHandler(plotYAxis_MouseRight);

                // Axes 2 to 6 are added in order, so plot1.YAxes[i - 1] corresponds to dictionary
                // key i. They start hidden and use dotted grid lines, while the first axis uses
                // solid ones.
                for (int i = 2; i <= 6; i++)
                {
                    PlotYAxis yAxi = new PlotYAxis();
                    yAxi.Visible = false;
                    yAxi.Name = yAxisName + i;
                    yAxi.ContextMenuEnabled = false;
                    yAxi.ScaleDisplay.TickMajor.Color = Color.FromArgb(157, 157, 157);
                    yAxi.ScaleDisplay.TickMinor.Color = Color.FromArgb(157, 157, 157);
                    yAxi.ScaleDisplay.TickMajor.ForeColor = Color.FromArgb(64, 64, 64);
                    yAxi.ScaleDisplay.TickMajor.Length = 7;
                    yAxi.GridLines.Color = Color.FromArgb(125, 125, 125);
                    yAxi.GridLines.Major.Style = PlotPenStyle.Dot;
                    yAxi.TitleText = "";
                    yAxi.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Far;
                    yAxi.Title.MarginOuter = 1;
                    yAxi.Title.MarginSpacing = -1.5;
                    yAxi.Title.ForeColor = Color.FromArgb(64, 64, 64);
                    yAxi.Title.Visible = true;
                    // Every axis shares the same right-click handler, which identifies the axis
                    // through sender.
                    yAxi.MouseRight += new MouseEventHandler(plotYAxis_MouseRight);

                    plot1.YAxes.Add(yAxi);
                }

                // Visibility, range and docking for all six axes come from yAxisPapameterDict, not
                // from the defaults set above.
                subSetPlotYAxis();
            }
            catch (System.Exception ex)
            {
                Logs.LogInfo("初始plot控件出错！", ex);
            }
        }

        //初始化位置、大小
        private void subInitLocationSize()
        {
            // A fixed 16-pixel margin is kept around the grid and the plot. The grid sits 30
            // pixels from the top and loses 60 pixels of height, so there is room above it.
            dgvValue.Location = new Point(16, 30);
            dgvValue.Width = panelData.Width - 32;
            dgvValue.Height = panelData.Height - 60;

            plot1.Location = new Point(16, 16);
            plot1.Width = panelPlot.Width - 32;
            plot1.Height = panelPlot.Height - 32;
        }

        /// <summary>
        /// Needs keys 1 to 6 in yAxisPapameterDict and at least six entries in plot1.YAxes. A
        /// missing key is logged and stops the loop, so the axes already updated keep their new
        /// values.
        /// </summary>
        private void subSetPlotYAxis()
        {
            try
            {
                for (int i = 1; i <= 6; i++)
                {
                    var yAxis = plot1.YAxes[i - 1];
                    yAxis.TitleText = yAxisPapameterDict[i].DisplayNameStr;
                    // The stored range is converted into the plot's Min and Span form. For
                    // example, MaxValue 100 and MinValue 0 give Span 100 starting at 0. A MinValue
                    // above MaxValue gives a negative span.
                    yAxis.Span = yAxisPapameterDict[i].MaxValue - yAxisPapameterDict[i].MinValue;
                    yAxis.Min = yAxisPapameterDict[i].MinValue;
                    yAxis.DockPercentStart = yAxisPapameterDict[i].StartLocation;
                    yAxis.DockPercentStop = yAxisPapameterDict[i].StopLocation;
                    yAxis.DockOrder = yAxisPapameterDict[i].OrderInt;
                    yAxis.TitleText = yAxisPapameterDict[i].DisplayNameStr;
                    // Visible has to be set before subSetChannelOfYVisible, because that method
                    // reads it to decide whether the axis's channels are shown.
                    yAxis.Visible = yAxisPapameterDict[i].DisplayCheckBool;
                    subSetChannelOfYVisible(yAxis);
                }
            }
            catch (System.Exception ex)
            {
                Logs.LogInfo("设置plot坐标出错！", ex);
            }
        }

        /// <summary>
        /// Loads the parameters from the "Chart" resource for yAxisName. A null result leaves the
        /// current dictionary untouched. Neither outcome shows a message.
        /// </summary>
        private void importYAxisSetLoad()
        {
            if (funCheckEditHave())
            {
                return;
            }

            //读取纵坐标参数配资源
            Dictionary<int, YAxisParameter> dir = LanguageUnit.GetPlotYAxisParameterResource("Chart", yAxisName);

            if (dir != null)
            {
                // The whole dictionary is replaced instead of merged, so the resource has to
                // supply every key from 1 to 6 that subSetPlotYAxis reads.
                yAxisPapameterDict = dir;

                //设纵坐标参数
                if (funSetYAxis())
                {
                    //成功设置参数!
                }
                else
                {
                    //得到数据发生未知问题，请关闭系统
                }
            }
            else
            {
                //获得YAxis信息错误
            }
        }

        /// <summary>
        /// Message 611 is shown on success and 612 on any false result. That includes cancelling
        /// the file dialog, which also returns false.
        /// </summary>
        private void importSetTBW_Click(object sender, EventArgs e)
        {
            if (funCheckEditHave())
            {
                return;
            }

            //导入纵坐标设定
            if (funImportYAxisSet())
            {
                //导入纵坐标设定成功
                string strMsg = LanguageUnit.GetLanguageErrorMessage("611");
                PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxOK, strMsg);
            }
            else
            {
                //导入纵坐标错误
                string strMsg = LanguageUnit.GetLanguageErrorMessage("612");
                PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxOK, strMsg);
            }
        }

        //导入纵坐标设定
        private bool funImportYAxisSet()
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // Multiple selection is allowed, but only a single file is accepted below.
                ofd.Multiselect = true;
                ofd.Title = "请选择文件";
                ofd.Filter = "所有文件(*.xml)|*.xml";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // With more than one file selected, message 611 is shown here and false is
                    // returned, so the caller then also shows 612.
                    if (ofd.FileNames.Count() != 1)
                    {
                        //导入纵坐标错误
                        string strMsg = LanguageUnit.GetLanguageErrorMessage("611");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxOK, strMsg);
                        return false;
                    }
                    string strFilePath = ofd.FileNames[0];

                    //读取坐标数据
                    if (funReadYAxisSet(strFilePath))
                    {
                        //设置坐标
                        subSetPlotYAxis();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return false;
            }
            catch (System.Exception ex)
            {
                Logs.LogInfo("Plot的Y轴读取资源文件异常", ex);
                return false;
            }
        }

        //读取坐标栏数据
        private bool funReadYAxisSet(string strFileName)
        {
            try
            {
                XmlReader reader = null;
                // With XmlResolver set to null on both the reader and the document, external
                // resources referenced by the file are not fetched while it loads.
                reader = new XmlTextReader(strFileName) { XmlResolver = null };

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(reader);

                XmlNode first = doc.DocumentElement;
                // Reads each yAxis child of the root element. The expected attributes are ID,
                // DisplayCheck, MaxValue, MinValue, DockStart, DockStop, Order and DisplayName.
                XmlNodeList sets = first.SelectNodes("yAxis");
                foreach (XmlNode ss in sets)
                {
                    try
                    {
                        XmlNode rn_ID = ss.SelectSingleNode("@ID");
                        XmlNode rn_Name = ss.SelectSingleNode("@Name");
                        XmlNode rn_DisplayCheck = ss.SelectSingleNode("@DisplayCheck");
                        XmlNode rn_MaxValue = ss.SelectSingleNode("@MaxValue");
                        XmlNode rn_MinValue = ss.SelectSingleNode("@MinValue");
                        XmlNode rn_DockStart = ss.SelectSingleNode("@DockStart");
                        XmlNode rn_DockStop = ss.SelectSingleNode("@DockStop");
                        XmlNode rn_Order = ss.SelectSingleNode("@Order");
                        XmlNode rn_DisplayName = ss.SelectSingleNode("@DisplayName");

                        //临时参数组
                        int tempID = -1;

                        // An element without an ID attribute is skipped with no message. An ID
                        // that does not parse becomes -1 and is then rejected below with message
                        // 631.
                        if (rn_ID != null)
                        {
                            try
                            {
                                tempID = int.Parse(rn_ID.InnerText);
                            }
                            catch (Exception)
                            {
                                tempID = -1;
                            }

                            //判断编号是否正确
                            if (tempID >= 1 && tempID <= 6)
                            {
                                yAxisPapameterDict[tempID].NameStr = yAxisName + tempID;

                                // Only the exact text "Y" shows the axis. A missing DisplayCheck
                                // attribute throws a NullReferenceException, which the
                                // FormatException handler does not catch, so the whole read is
                                // logged and returns false.
                                if (rn_DisplayCheck.InnerText == "Y")
                                    yAxisPapameterDict[tempID].DisplayCheckBool = true;
                                else
                                    yAxisPapameterDict[tempID].DisplayCheckBool = false;

                                // Missing or unparsable numbers fall back to defaults: MaxValue
                                // 100, MinValue 0, DockStart 0, DockStop 1 and Order equal to the
                                // ID. A missing attribute also reaches these catch blocks, because
                                // reading InnerText on null throws.
                                try
                                {
                                    yAxisPapameterDict[tempID].MaxValue = double.Parse(rn_MaxValue.InnerText);
                                }
                                catch (Exception)
                                {
                                    yAxisPapameterDict[tempID].MaxValue = 100;
                                }

                                try
                                {
                                    yAxisPapameterDict[tempID].MinValue = double.Parse(rn_MinValue.InnerText);
                                }
                                catch (Exception)
                                {
                                    yAxisPapameterDict[tempID].MinValue = 0;
                                }

                                try
                                {
                                    yAxisPapameterDict[tempID].StartLocation = double.Parse(rn_DockStart.InnerText);
                                    // Out-of-range dock values are clamped: DockStart "-0.2"
                                    // becomes 0 and DockStop "1.5" becomes 1. Start is never
                                    // checked against stop.
                                    if (yAxisPapameterDict[tempID].StartLocation < 0) yAxisPapameterDict[tempID].StartLocation = 0;
                                }
                                catch (Exception)
                                {
                                    yAxisPapameterDict[tempID].StartLocation = 0;
                                }

                                try
                                {
                                    yAxisPapameterDict[tempID].StopLocation = double.Parse(rn_DockStop.InnerText);
                                    if (yAxisPapameterDict[tempID].StopLocation > 1) yAxisPapameterDict[tempID].StopLocation = 1;
                                }
                                catch (Exception)
                                {
                                    yAxisPapameterDict[tempID].StopLocation = 1;
                                }

                                try
                                {
                                    yAxisPapameterDict[tempID].OrderInt = int.Parse(rn_Order.InnerText);
                                }
                                catch (Exception)
                                {
                                    yAxisPapameterDict[tempID].OrderInt = tempID;
                                }

                                // Unlike the numeric fields, a missing DisplayName attribute has
                                // no fallback and aborts the read the same way a missing
                                // DisplayCheck does.
                                yAxisPapameterDict[tempID].DisplayNameStr = rn_DisplayName.InnerText;
                            }
                            else
                            {
                                //chart参数文件出错！
                                string strMsg = LanguageUnit.GetLanguageErrorMessage("631");
                                PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxStop, strMsg);
                            }
                        }
                    }
                    catch (System.FormatException)
                    {
                        //chart参数文件出错！
                        string strMsg = LanguageUnit.GetLanguageErrorMessage("631");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxStop, strMsg);
                    }
                }

                reader.Close();

                // Returns true even when some elements were rejected with message 631.
                return true;
            }
            catch (System.Exception ex)
            {
                Logs.LogInfo("Plot的Y轴读取资源文件异常", ex);
                return false;
            }
        }

        //设置Y轴
        private bool funSetYAxis()
        {
            try
            {
                // subSetPlotYAxis logs and swallows its own exceptions, so a failure inside it
                // still returns true here.
                subSetPlotYAxis();
                return true;
            }
            catch (System.Exception ex)
            {
                Logs.LogInfo("导出", ex);
                return false;
            }
        }

        //纵坐标右键事件
        private void plotYAxis_MouseRight(object sender, MouseEventArgs e)
        {
            // While the parameter panel is open, message 602 is shown instead of the menu.
            if (selectPanel.Visible)
            {
                //是否停止编辑!
                string strMsg = LanguageUnit.GetLanguageErrorMessage("602");
                PubMethodUnit.ShowMessageBox(E_MessageBox.MessageBoxOK, strMsg);
            }
            else
            {
                try
                {
                    PlotYAxis yAxis = (PlotYAxis)sender;
                    // CurrentYAxis is the shared target of every item in yAxisMenu, so it must be
                    // set before the menu opens.
                    CurrentYAxis = yAxis;
                    int index = int.Parse(yAxis.Name.Replace(yAxisName, ""));

                    // Counts the axes whose stored order equals the clicked axis's DockOrder,
                    // itself included. For example, if axes 1 and 3 both have order 1, a
                    // right-click on either gives 2 and enables the unshare item.
                    int intCheck = 0;
                    for (int i = 1; i <= 6; i++)
                    {
                        if (yAxisPapameterDict[i].OrderInt == CurrentYAxis.DockOrder)
                            intCheck++;
                    }

                    if (intCheck > 1)
                        menuYAxisSameColCancel.Enabled = true;
                    else
                        menuYAxisSameColCancel.Enabled = false;

                    //设置菜单
                    string strIndex = index.ToString();
                    // Each "same column" item is hidden when its Tag names the clicked axis or an
                    // axis already in the clicked axis's column. Otherwise the item follows the
                    // display flag of dictionary entry 1 to 6 respectively.
                    if (menuYAxisSameCol1.Tag.ToString() == strIndex)
                    {
                        menuYAxisSameCol1.Visible = false;
                    }
                    else if (yAxisPapameterDict[int.Parse(menuYAxisSameCol1.Tag.ToString())].OrderInt == CurrentYAxis.DockOrder)
                        menuYAxisSameCol1.Visible = false;
                    else
                        menuYAxisSameCol1.Visible = yAxisPapameterDict[1].DisplayCheckBool;

                    if (menuYAxisSameCol2.Tag.ToString() == strIndex)
                    {
                        menuYAxisSameCol2.Visible = false;
                    }
                    else if (yAxisPapameterDict[int.Parse(menuYAxisSameCol2.Tag.ToString())].OrderInt == CurrentYAxis.DockOrder)
                        menuYAxisSameCol2.Visible = false;
                    else
                        menuYAxisSameCol2.Visible = yAxisPapameterDict[2].DisplayCheckBool;

                    if (menuYAxisSameCol3.Tag.ToString() == strIndex)
                    {
                        menuYAxisSameCol3.Visible = false;
                    }
                    else if (yAxisPapameterDict[int.Parse(menuYAxisSameCol3.Tag.ToString())].OrderInt == CurrentYAxis.DockOrder)
                        menuYAxisSameCol3.Visible = false;
                    else
                        menuYAxisSameCol3.Visible = yAxisPapameterDict[3].DisplayCheckBool;

                    if (menuYAxisSameCol4.Tag.ToString() == strIndex)
                    {
                        menuYAxisSameCol4.Visible = false;
                    }
                    else if (yAxisPapameterDict[int.Parse(menuYAxisSameCol4.Tag.ToString())].OrderInt == CurrentYAxis.DockOrder)
                        menuYAxisSameCol4.Visible = false;
                    else
                        menuYAxisSameCol4.Visible = yAxisPapameterDict[4].DisplayCheckBool;

                    if (menuYAxisSameCol5.Tag.ToString() == strIndex)
                    {
                        menuYAxisSameCol5.Visible = false;
                    }
                    else if (yAxisPapameterDict[int.Parse(menuYAxisSameCol5.Tag.ToString())].OrderInt == CurrentYAxis.DockOrder)
                        menuYAxisSameCol5.Visible = false;
                    else
                        menuYAxisSameCol5.Visible = yAxisPapameterDict[5].DisplayCheckBool;

                    if (menuYAxisSameCol6.Tag.ToString() == strIndex)
                    {
                        menuYAxisSameCol6.Visible = false;
                    }
                    else if (yAxisPapameterDict[int.Parse(menuYAxisSameCol6.Tag.ToString())].OrderInt == CurrentYAxis.DockOrder)
                        menuYAxisSameCol6.Visible = false;
                    else
                        menuYAxisSameCol6.Visible = yAxisPapameterDict[6].DisplayCheckBool;

                    //设置菜单名称
                    menuYAxisSameCol1.Text = yAxisPapameterDict[1].DisplayNameStr;
                    menuYAxisSameCol2.Text = yAxisPapameterDict[2].DisplayNameStr;
                    menuYAxisSameCol3.Text = yAxisPapameterDict[3].DisplayNameStr;
                    menuYAxisSameCol4.Text = yAxisPapameterDict[4].DisplayNameStr;
                    menuYAxisSameCol5.Text = yAxisPapameterDict[5].DisplayNameStr;
                    menuYAxisSameCol6.Text = yAxisPapameterDict[6].DisplayNameStr;

                    menuYAxisSameCol1.Text = yAxisPapameterDict[1].DisplayNameStr;

                    //打开菜单窗口
                    Point p = new Point(e.X, e.Y);
                    // The menu opens at the event's coordinates, interpreted relative to plot1.
                    yAxisMenu.Show(plot1, p);
                }
                catch (System.Exception ex)
                {
                    Logs.LogInfo("纵坐标右键事件出错！", ex);
                }
            }
        }

        //曲线
        private void plot1DataView_MouseRight(object sender, MouseEventArgs e)
        {
            //判断是否有坐标被显示
            bool anyShow = true;
            for (int i = 0; i < 6; i++)
            {
                if (plot1.YAxes[i].Visible)
                {
                    anyShow = false;
                    break;
                }
            }

            if (anyShow)
            {
                //如果单击治具的左边部分
                if (e.X < 100)
                {
                    plotYAxis_MouseRight(plot1.YAxes[0], e);
                }
            }
        }

        //编辑选择的坐标
        private void menuYAxisEdit_Click(object sender, EventArgs e)
        {
            if (CurrentYAxis != null)
            {
                // The edit panel works on yAxisPapameterEditDict, produced by PubMethodUnit.Clone
                // from the live dictionary.
                yAxisPapameterEditDict = (Dictionary<int, YAxisParameter>)PubMethodUnit.Clone(yAxisPapameterDict);

                //初始化cmb
                subInitYAxisComboBox();

                //指引顺序
                int index = int.Parse(CurrentYAxis.Name.Replace(yAxisName, ""));
                // Setting the index fires cmbwYAxisSetName_SelectedIndexChanged. If the panel is
                // still hidden at that point, the handler skips validation and only fills the
                // fields. That is why the panel is made visible afterwards.
                cmbwYAxisSetName.SelectedIndex = index - 1;

                //设置面板位置
                int w = (panelMain.Width - panelYAxisSet.Width) / 2;
                // Centres the panel in panelMain. For example, an 800 by 600 panelMain and a 400
                // by 300 panel give the location (200, 150).
                int h = (panelMain.Height - panelYAxisSet.Height) / 2;
                panelYAxisSet.Location = new Point(w, h);
                panelYAxisSet.Visible = true;
                btnYAxisSetSave.Focus();
            }
        }

        //初始化Combox
        private void subInitYAxisComboBox()
        {
            // Combo index i - 1 corresponds to dictionary key i, and the edit handlers depend on
            // that mapping.
            cmbwYAxisSetName.Items.Clear();
            for (int i = 1; i <= 6; i++)
            {
                cmbwYAxisSetName.Items.Add(yAxisPapameterEditDict[i].DisplayNameStr);
            }
        }

        //取消曲线共享
        private void menuYAxisSameColCancel_Click(object sender, EventArgs e)
        {
            if (CurrentYAxis != null)
            {
                //判断可以独立的Y轴
                List<int> intYAxisOrderCheckList = new List<int>();
                for (int i = 1; i <= 6; i++)
                    intYAxisOrderCheckList.Add(yAxisPapameterDict[i].OrderInt);

                // Moves the axis to a column of its own. If no axis uses its own index as an
                // order, that index is used. Otherwise the loop below takes an unused order and
                // does not stop at the first one, so the highest unused order wins. For example,
                // orders 1, 1, 2, 4, 5, 6 with axis 2 clicked give axis 2 the order 3.
                int intYorder = int.Parse(CurrentYAxis.Name.Replace(yAxisName, ""));
                if (!intYAxisOrderCheckList.Contains(intYorder))
                {
                    CurrentYAxis.DockOrder = intYorder;
                    yAxisPapameterDict[intYorder].OrderInt = intYorder;
                }
                else
                {
                    for (int i = 1; i <= 6; i++)
                    {
                        if (!intYAxisOrderCheckList.Contains(i))
                        {
                            CurrentYAxis.DockOrder = i;
                            yAxisPapameterDict[intYorder].OrderInt = i;
                        }
                    }
                }

                subSaveYSet();
            }
        }

        //隐藏Y轴
        private void menuYAxisHide_Click(object sender, EventArgs e)
        {
            if (CurrentYAxis != null)
            {
                // Visible is cleared first, because subSetChannelOfYVisible reads it to hide the
                // axis's channels.
                CurrentYAxis.Visible = false;

                //修改参数
                int index = int.Parse(CurrentYAxis.Name.Replace(yAxisName, ""));
                yAxisPapameterDict[index].DisplayCheckBool = false;

                //曲线隐藏
                subSetChannelOfYVisible(CurrentYAxis);

                subSaveYSet();
            }
        }

        /// <summary>
        /// A hidden axis hides all of its channels. On a visible axis, each channel takes ShowFlag
        /// from the ShowChartDict entry whose CurSeriesName equals the channel name. A channel with
        /// no matching entry keeps its current visibility, and if several entries match, the last
        /// one wins.
        /// </summary>
        private void subSetChannelOfYVisible(PlotYAxis yAxis)
        {
            try
            {
                for (int i = 0; i < plot1.Channels.Count; i++)
                {
                    if (plot1.Channels[i].YAxis == yAxis)
                    {
                        if (yAxis.Visible)
                        {
                            foreach (KeyValuePair<string, ChartShowData> item in ShowChartDict)
                            {
                                ChartShowData chartShowData = item.Value;
                                string sName = chartShowData.CurSeriesName;
                                if (plot1.Channels[i].Name.Equals(sName))
                                {
                                    plot1.Channels[i].Visible = chartShowData.ShowFlag;
                                }
                            }
                        }
                        else
                            plot1.Channels[i].Visible = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logs.LogInfo("设置曲线隐藏出错！", ex);
            }
        }

        //显示Y轴
        private void menuYAxisSameColSub_Click(object sender, EventArgs e)
        {
            // The item's Tag is the 1-based index of the axis whose column the current axis joins.
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            if (CurrentYAxis != null)
            {
                //获得要显示的值
                int intOrder = yAxisPapameterDict[int.Parse(menu.Tag.ToString())].OrderInt;
                CurrentYAxis.DockOrder = intOrder;

                //判断同列的Y轴数---重新设置起始位置
                int index = int.Parse(CurrentYAxis.Name.Replace(yAxisName, ""));
                yAxisPapameterDict[index].OrderInt = intOrder;

                //重新设置同列的坐标显示
                subSetSameColSize(intOrder);

                subSaveYSet();
            }
        }

        /// <summary>
        /// Splits the column into equal bands of 1/count, rounded to two decimals and stacked from
        /// 0 in axis order. Three axes get 0–0.33, 0.33–0.66 and 0.66–0.99. Six axes get 0.17 each,
        /// and the last stop is clamped from 1.02 to 1. The caller has just put the current axis in
        /// this column, so the count is at least 1.
        /// </summary>
        private void subSetSameColSize(int intOrder)
        {
            int intCheck = 0;
            for (int i = 1; i <= 6; i++)
            {
                if (plot1.YAxes[i - 1].DockOrder == intOrder)
                    intCheck++;
            }

            decimal dSize = (Decimal.One) / intCheck;
            dSize = decimal.Round(dSize, 2);

            double startLocation = 0;
            for (int i = 1; i <= 6; i++)
            {
                if (plot1.YAxes[i - 1].DockOrder == intOrder)
                {
                    yAxisPapameterDict[i].StartLocation = startLocation;
                    plot1.YAxes[i - 1].DockPercentStart = startLocation;
                    startLocation = startLocation + (double)dSize;
                    if (startLocation > 1)
                        startLocation = 1;
                    yAxisPapameterDict[i].StopLocation = startLocation;
                    plot1.YAxes[i - 1].DockPercentStop = startLocation;
                }
            }
        }

        //y轴设定下拉菜单改变
        private void cmbwYAxisSetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // boolYAxisSetComboboxError is set while this handler resets the selection itself, so
            // the nested event this causes returns without doing anything.
            if (!boolYAxisSetComboboxError)
            {
                if (panelYAxisSet.Visible)
                {
                    //检查设定
                    if (funYAxisSetCheck())
                    {
                        subSaveYAxisSetForEdit();
                    }
                    else
                    {
                        boolYAxisSetComboboxError = true;
                        cmbwYAxisSetName.SelectedIndex = int.Parse(cmbwYAxisSetName.Tag.ToString()) - 1;
                        boolYAxisSetComboboxError = false;
                        return;
                    }
                }

                //读取对应参数菜单选项
                int ss = cmbwYAxisSetName.SelectedIndex + 1;
                // Tag records the 1-based key now shown, so the next change knows which axis the
                // fields belong to. Selecting index 2 stores 3 and loads entry 3 of the edit
                // dictionary.
                cmbwYAxisSetName.Tag = ss;
                txtYAxisSetName.Text = yAxisPapameterEditDict[ss].DisplayNameStr;
                chkDisplyCheck.Checked = yAxisPapameterEditDict[ss].DisplayCheckBool;
                txtYAxisSetMaxValue.Text = yAxisPapameterEditDict[ss].MaxValue.ToString();
                txtYAxisSetMinValue.Text = yAxisPapameterEditDict[ss].MinValue.ToString();
                txtYAxisSetDockStart.Text = yAxisPapameterEditDict[ss].StartLocation.ToString();
                txtYAxisSetDockEnd.Text = yAxisPapameterEditDict[ss].StopLocation.ToString();
            }
        }
    }
}
