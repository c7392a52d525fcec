/*
 * Drives the chart's toolbar, its cursor readouts, its time-range views, user-pan tracking,
 * draggable panels and keyboard shortcuts. Cursor handlers turn a cursor's pointer position into
 * an X value with axis Min + Span * position. They map that X to a frame number through
 * slistFrameNoX, then fill dgvValue from XY_DisplayValueDic (display text) and X_DateTime
 * (timestamps): channel i goes to row i + 1, the first cursor or last value to columns 4/6, the
 * second cursor to columns 8/10. The calculate button reads columns 4 and 8 back, so it relies on
 * the double-cursor readout being filled first. Shared fields such as _boolDoubleCursorOpen,
 * mIntCursorType, _boolZoom and _boolUserHaveMove carry mode state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Iocomp.Classes;
using CommonUnit.LogUnit;

namespace PlotUnit.ControlUnit
{
    public partial class plotW : UserControl, CommonUnit.ControlUnit.InterfaceLanguageText
    {
        #region 图表初始化方面
        //双游标按钮事件
        private void doubleCursorTBW_Click(object sender, EventArgs e)
        {
            // When funCheckEditHave returns true the whole toggle is skipped, so cursor
            // visibility, button text and mIntCursorType stay as they were.
            if (funCheckEditHave()) return;
            try
            {
                // Closing hides both cursors and sets mIntCursorType to 0; opening shows both and
                // sets it to 2; the button captions come from dicCursorButton keys "2", "0" and
                // "1".
                if (_boolDoubleCursorOpen)
                {
                    plotCursor1.Visible = false;
                    plotCursor2.Visible = false;
                    doubleCursorTBW.mText = dicCursorButton["2"].ToString();
                    _boolDoubleCursorOpen = false;
                    mIntCursorType = 0;
                }
                else
                {
                    plotCursor1.Visible = true;
                    plotCursor2.Visible = true;
                    doubleCursorTBW.mText = dicCursorButton["0"].ToString();
                    _boolDoubleCursorOpen = true;
                    // Opening the double cursor also resets the single-cursor button and flag,
                    // because plotCursor1 is shared by both modes and only one mode should be
                    // flagged at a time.
                    singleCursorTBW.mText = dicCursorButton["1"].ToString();
                    _boolSingleCursorOpen = false;
                    mIntCursorType = 2;
                }
                // The readout is refilled after subInitDataTable in both branches of the toggle.
                subInitDataTable();
                // With no channels there is no Channels[0].XLast to read, so the readout stays as
                // subInitDataTable left it.
                if (plot1.Channels.Count < 1) return;
                if (mIntCursorType == 0)
                {
                    //无游标时显示最后时刻的值,不考虑曲线是否可见
                    double doubleX2 = plot1.Channels[0].XLast;
                    long lngFrameNo = funGetFrameNoByX(doubleX2);
                    subSetLastValue(lngFrameNo.ToString());
                }
                else if (mIntCursorType == 2)
                {
                    //双游标，不考虑曲线是否可见
                    subSetDoubleCursorValue();
                }
            }
            catch (Exception er)
            {
                // The error is only logged; cursor state changed above this point is kept even if
                // the readout fails part way.
                Logs.LogInfo("双游标按钮事件错误！", er);
            }
        }

        //设置最后时刻的值
        private void subSetLastValue(string strX)
        {
            // Each channel writes its display value into column 4 and its timestamp into column 6
            // of row i + 1, leaving row 0 untouched.
            for (int i = 0; i < plot1.Channels.Count; i++)
            {
                string strSeriesName = plot1.Channels[i].Name;

                dgvValue[4, i + 1].Value = funGetDisplayValue(strX, strSeriesName);
                dgvValue[6, i + 1].Value = X_DateTime[strX].ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        //通过X得到时刻对象
        private long funGetFrameNoByX(double doubleX)
        {
            // Returns the key of the first pair in slistFrameNoX, in the collection's enumeration
            // order, whose X is at least doubleX; e.g. pairs {10:1.0, 11:2.0, 12:3.0} with doubleX
            // 1.5 give 11.
            long lngRe;
            try
            {
                lngRe = -1;

                //获得大于等于X的所有值
                List<double> listData = slistFrameNoX.Values.Where(x => x >= doubleX).Select(x => x).ToList();
                List<KeyValuePair<long, double>> listKvp =
                    slistFrameNoX.Where(x => x.Value >= doubleX).Select(x => x).ToList();
                // When no X is large enough the list is empty, listKvp[0] throws, and the catch
                // turns that into -1, which callers treat as "no frame".
                lngRe = listKvp[0].Key;
                return lngRe;
            }
            catch (Exception)
            {
                lngRe = -1;
                return lngRe;
            }
        }

        //设置游标的值
        private void subSetCursorValue()
        {

            //获得游标所在的时刻对象
            double doubleX = (plot1.XAxes[0].Span * plotCursor1.Pointer1Position) + plot1.XAxes[0].Min;


            long lngFrameNo = funGetFrameNoByX(doubleX);

            // "N" marks a failed frame lookup; those rows get empty cells instead of a value and
            // time.
            string lngFrameNoKey = "N";
            if (lngFrameNo >= 0)
            {
                lngFrameNoKey = lngFrameNo.ToString();
            }

            for (int i = 0; i < plot1.Channels.Count; i++)
            {
                string strSeriesName = plot1.Channels[i].Name;

                if (lngFrameNoKey != "N")
                {
                    dgvValue[4, i + 1].Value = funGetDisplayValue(lngFrameNoKey, strSeriesName);
                    dgvValue[6, i + 1].Value = X_DateTime[lngFrameNoKey].ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    dgvValue[4, i + 1].Value = "";
                    dgvValue[6, i + 1].Value = "";
                }
            }
        }

        //双游标改变事件:设置双游标的坐标
        private void subSetDoubleCursorValue()
        {
            //获得游标所在的时刻对象
            double doubleX1 = (plot1.XAxes[0].Span * plotCursor1.Pointer1Position) + plot1.XAxes[0].Min;
            // Both cursors are resolved independently, so one can show values while the other
            // shows blanks.
            double doubleX2 = (plot1.XAxes[0].Span * plotCursor2.Pointer1Position) + plot1.XAxes[0].Min;

            long lngFrameNo1 = funGetFrameNoByX(doubleX1);
            long lngFrameNo2 = funGetFrameNoByX(doubleX2);
            string lngFrameNo1Key = "N";
            string lngFrameNo2Key = "N";
            if (lngFrameNo1 >= 0)
            {
                lngFrameNo1Key = lngFrameNo1.ToString();
            }
            if (lngFrameNo2 >= 0)
            {
                lngFrameNo2Key = lngFrameNo2.ToString();
            }

            for (int i = 0; i < plot1.Channels.Count; i++)
            {
                string strSeriesName = plot1.Channels[i].Name;
                if (lngFrameNo1Key != "N")
                {
                    dgvValue[4, i + 1].Value = funGetDisplayValue(lngFrameNo1Key, strSeriesName);
                    dgvValue[6, i + 1].Value = X_DateTime[lngFrameNo1Key].ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    dgvValue[4, i + 1].Value = "";
                    dgvValue[6, i + 1].Value = "";
                }
                // The second cursor's results go into columns 8 (value) and 10 (timestamp), beside
                // the first cursor's 4 and 6.
                if (lngFrameNo2Key != "N")
                {
                    dgvValue[8, i + 1].Value = funGetDisplayValue(lngFrameNo2Key, strSeriesName);
                    dgvValue[10, i + 1].Value = X_DateTime[lngFrameNo2Key].ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    dgvValue[8, i + 1].Value = "";
                    dgvValue[10, i + 1].Value = "";
                }
            }
        }

        //获取矩阵趋势显示的点上的值
        private string funGetDisplayValue(string strXPoint, string strSeriesName)
        {
            // Two-level lookup: series name, then frame-number string, then display text; a miss
            // at either level returns "".
            string strRe = "";
            try
            {
                bool boolB = XY_DisplayValueDic.ContainsKey(strSeriesName);
                if (boolB)
                {
                    // If the stored entry is not a Dictionary<string, string>, the `as` cast gives
                    // null, the ContainsKey call throws, and the catch logs it and returns "".
                    Dictionary<string, string> dicT = XY_DisplayValueDic[strSeriesName] as Dictionary<string, string>;
                    if (dicT.ContainsKey(strXPoint))
                    {
                        strRe = dicT[strXPoint];
                        return strRe;
                    }
                    return "";
                }
                return "";

            }
            catch (System.Exception er)
            {
                Logs.LogInfo("曲线获取点显示值出错！", er);
                return "";
            }
        }

        //计算按钮
        private void calculateTBW_Click(object sender, EventArgs e)
        {
            // Only active with the double cursor open; columns 12, 14 and 16 (max, min, average)
            // are cleared on every data row first, so a failed calculation leaves them blank.
            if (_boolDoubleCursorOpen)
            {
                for (int i = 1; i < this.dgvValue.RowCount; i++)
                {
                    dgvValue[12, i].Value = "";
                    dgvValue[14, i].Value = "";
                    dgvValue[16, i].Value = "";
                }

                //获得游标所在的时刻对象
                double doubleX1 = (plot1.XAxes[0].Span * plotCursor1.Pointer1Position) + plot1.XAxes[0].Min;
                double doubleX2 = (plot1.XAxes[0].Span * plotCursor2.Pointer1Position) + plot1.XAxes[0].Min;

                long lngFrameNo1 = funGetFrameNoByX(doubleX1);
                long lngFrameNo2 = funGetFrameNoByX(doubleX2);
                // The frame numbers are swapped so the range runs low to high whichever cursor is
                // on the left; cursors on frames 40 and 25 give the range 25..40.
                long lngTemp = lngFrameNo2;
                if (lngFrameNo1 > lngFrameNo2)
                {
                    lngFrameNo2 = lngFrameNo1;
                    lngFrameNo1 = lngTemp;
                }

                // A -1 from either lookup stops here, after the clearing above.
                if (lngFrameNo1 < 0 || lngFrameNo2 < 0) return;

                subCalculateDoubleCursorData(lngFrameNo1, lngFrameNo2);
            }
        }

        //双游标的计算
        private void subCalculateDoubleCursorData(long lngX1, long lngX2)
        {
            // Reads the readout cells in columns 4 and 8, so the double-cursor values must already
            // be in place; an exception from any row goes to the outer catch and ends the loop for
            // the remaining channels.
            try
            {
                for (int i = 0; i < plot1.Channels.Count; i++)
                {
                    string str1 = dgvValue[4, i + 1].Value.ToString();
                    string str2 = dgvValue[8, i + 1].Value.ToString();
                    if (str1 != "" && str2 != "")
                    {
                        // Channels whose readout text is "00" are skipped, as are blank or
                        // non-numeric readouts.
                        if (str1 != "00" && str2 != "00")
                        {
                            if (CommonUnit.PubMethodUnit.IsNumeric(str1) && CommonUnit.PubMethodUnit.IsNumeric(str2))
                            {
                                // Extremes are seeded at -10000 and 10000 and replaced by any
                                // parsed value beyond them; the average is a running sum divided
                                // by the count of parsed frames.
                                double maximum = -10000.00;
                                double minimum = 10000.00;
                                double average = 0.00;

                                string strSeriesName = plot1.Channels[i].Name;
                                int lngMS = 0;
                                // Every frame number in the inclusive range is tried. A missing or
                                // non-numeric value makes double.Parse throw, and that frame is
                                // skipped. E.g. frames 25..27 with "1", "" and "3" give max 3, min
                                // 1 and average 4 / 2 = 2.
                                for (long j = lngX1; j <= lngX2; j++)
                                {
                                    try
                                    {
                                        double doubleValue = double.Parse(funGetDisplayValue(j.ToString(), strSeriesName));

                                        if (maximum < doubleValue) maximum = doubleValue;
                                        if (minimum > doubleValue) minimum = doubleValue;

                                        average = average + doubleValue;
                                        lngMS = lngMS + 1;
                                    }
                                    catch (Exception)
                                    {
                                        continue;
                                    }
                                }
                                // If no frame parsed, the result cells keep the blanks set by
                                // calculateTBW_Click.
                                if (lngMS > 0)
                                {
                                    dgvValue[12, i + 1].Value = maximum;
                                    dgvValue[14, i + 1].Value = minimum;
                                    dgvValue[16, i + 1].Value = average / lngMS;
                                }
                            }
                        }
                    }
                }

            }

            catch (Exception er)
            {
                Logs.LogInfo("双游标计算错误！", er);
            }
        }

        //设置游标的显示与否（当为矩阵切换界面是要根据全局变量来赋值）
        private void subSetCursorVisible()
        {
            // plotCursorCurrent is only ever made visible here, when P_HistoryMainForm is set; it
            // is not hidden in this method.
            if (CommonUnit.PubParameterUnit.P_HistoryMainForm)
            {
                plotCursorCurrent.Visible = true;
            }

            // Reapplies cursor visibility from mIntCursorType: 0 hides both, 1 shows only
            // plotCursor1, 2 shows both; other values change nothing.
            switch (mIntCursorType)
            {
                case 0:
                    plotCursor1.Visible = false;
                    plotCursor2.Visible = false;
                    break;
                case 1:
                    plotCursor1.Visible = true;
                    plotCursor2.Visible = false;
                    break;
                case 2:
                    plotCursor1.Visible = true;
                    plotCursor2.Visible = true;
                    break;
            }
        }

        //图表缩放选择
        private void zoomSelectTBW_Click(object sender, EventArgs e)
        {
            if (funCheckEditHave()) return;
            // _boolZoom true means zoom-box mode is active, so this click returns to data-cursor
            // mode with the zoom icons and the dicZoomButton "0" tooltip. The else branch enters
            // zoom-box mode with the move icons and the "1" tooltip.
            if (_boolZoom)
            {

                plot1.ToolBarAdapter.DoButtonClickDataCursor();
                zoomMoveTBW.BackgroundImage = PlotUnit.Properties.Resources.curve_zoom_normal;
                zoomMoveTBW.CommonImage = PlotUnit.Properties.Resources.curve_zoom_normal;
                zoomMoveTBW.DisableImage = PlotUnit.Properties.Resources.curve_zoom_normal;
                zoomMoveTBW.HoverImage = PlotUnit.Properties.Resources.curve_zoom_hover;
                zoomMoveTBW.PressesImage = PlotUnit.Properties.Resources.curve_zoom_press;
                string strTips = dicZoomButton["0"].ToString();
                this.toolTip1.SetToolTip(this.zoomMoveTBW, strTips);

                _boolZoom = false;
            }
            else
            {
                plot1.ToolBarAdapter.DoButtonClickZoomBox();
                zoomMoveTBW.BackgroundImage = PlotUnit.Properties.Resources.curve_move_normal;
                zoomMoveTBW.CommonImage = PlotUnit.Properties.Resources.curve_move_normal;
                zoomMoveTBW.DisableImage = PlotUnit.Properties.Resources.curve_move_normal;
                zoomMoveTBW.HoverImage = PlotUnit.Properties.Resources.curve_move_hover;
                zoomMoveTBW.PressesImage = PlotUnit.Properties.Resources.curve_move_press;
                string strTips = dicZoomButton["1"].ToString();
                this.toolTip1.SetToolTip(this.zoomMoveTBW, strTips);

                _boolZoom = true;
            }
            // Cursor visibility is reapplied from mIntCursorType after the toolbar mode switch.
            subSetCursorVisible();
        }

        //还原按钮
        private void resumeTBW_Click(object sender, EventArgs e)
        {
            // Resets all axis tracking, then puts the button, tooltip and _boolZoom back into
            // data-cursor mode to match the DoButtonClickDataCursor call below.
            plot1.ToolBarAdapter.DoButtonClickTrackingResumeAll();
            zoomMoveTBW.BackgroundImage = PlotUnit.Properties.Resources.curve_zoom_normal;
            zoomMoveTBW.CommonImage = PlotUnit.Properties.Resources.curve_zoom_normal;
            zoomMoveTBW.DisableImage = PlotUnit.Properties.Resources.curve_zoom_normal;
            zoomMoveTBW.HoverImage = PlotUnit.Properties.Resources.curve_zoom_hover;
            zoomMoveTBW.PressesImage = PlotUnit.Properties.Resources.curve_zoom_press;
            string strTips = dicZoomButton["0"].ToString();
            this.toolTip1.SetToolTip(this.zoomMoveTBW, strTips);

            _boolZoom = false;
            plot1.ToolBarAdapter.DoButtonClickDataCursor();
            subSetCursorVisible();
            // The Y axes are reset after the cursor visibility is restored, and the user-moved
            // flag is cleared last so the view counts as untouched.
            subSetPlotYAxis();
            _boolUserHaveMove = false;
        }

        //2小时图表按钮
        private void newGraphTBW_Click(object sender, EventArgs e)
        {
            // The span must be set before subSetPlot2Hour, because that method positions Min
            // against cXSpan2H.
            plot1.XAxes[0].Span = cXSpan2H;
            subSetPlot2Hour();
            _boolLargeGraph = false;
            _boolUserHaveMove = false;
        }

        //设置2个小时的图表
        private void subSetPlot2Hour()
        {
            // Once the data covers more than 90% of the window, Min is placed so the current X
            // sits at 70% of it; e.g. span 7200, first 0, current 10000: 10000 > 6480, so Min =
            // 10000 - 5040 = 4960. Otherwise the window starts at the first X.
            if ((dblCurrentX - dblFirstX) > 0.9 * cXSpan2H)
            {
                plot1.XAxes[0].Min = dblCurrentX - 0.7 * cXSpan2H;
            }
            else
            {
                plot1.XAxes[0].Min = dblFirstX;
            }
        }

        //需设置全部大图坐标轴的长度和最小值
        private void subSetPlotAll()
        {
            // In history mode the stored dblXSpanAll is reused. Otherwise the span is the elapsed
            // range divided by 0.7, which puts the current X at 70% of the axis; e.g. first 0 and
            // current 7000 give span 10000.
            if (CommonUnit.PubParameterUnit.P_HistoryMainForm)
            {
                plot1.XAxes[0].Span = dblXSpanAll;
                plot1.XAxes[0].Min = dblFirstX;
            }
            else
            {
                double doubleSpan = dblCurrentX - dblFirstX;
                dblXSpanAll = doubleSpan / 0.7;
                plot1.XAxes[0].Span = dblXSpanAll;
                plot1.XAxes[0].Min = dblFirstX;
            }
        }

        //大图按钮
        private void largeGraphTBW_Click(object sender, EventArgs e)
        {
            // Resetting _boolUserHaveMove marks the range as set by the program rather than by the
            // user.
            subSetPlotAll();
            _boolLargeGraph = true;
            _boolUserHaveMove = false;
        }

        #endregion

        private void dgvValue_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        private void plot1_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a move while the button is held counts as a user pan; the flag is cleared by
            // the resume, 2-hour and large-graph buttons.
            if (_boolPlotMouseDown) _boolUserHaveMove = true;
        }

        private void plot1_MouseDown(object sender, MouseEventArgs e)
        {
            _boolPlotMouseDown = true;
        }

        private void plot1_MouseUp(object sender, MouseEventArgs e)
        {
            _boolPlotMouseDown = false;
        }

        private void plot1XAxes_MouseWheel(object sender, MouseEventArgs e)
        {
            // Any wheel event over the X axes counts as a user move.
            _boolUserHaveMove = true;
        }
        #region 拖动控件
        private void panelParTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Stores the grab point inside the title bar; MouseMove later offsets the panel by
                // the distance from this point.
                panelParOX = e.X;
                panelParOY = e.Y;
            }
        }

        private void panelParTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The new position is the current position plus the mouse offset from the grab
                // point, clamped into the control's bounds; e.g. Left 100, grab X 10 and mouse X
                // 30 give 120.
                int leftValue = selectPanel.Left + e.X - panelParOX;
                if (leftValue < 0) selectPanel.Left = 0;
                else if (leftValue > (this.Width - selectPanel.Width)) selectPanel.Left = this.Width - selectPanel.Width;
                else selectPanel.Left = selectPanel.Left + e.X - panelParOX;

                int topValue = selectPanel.Top + e.Y - panelParOY;
                if (topValue < 0) selectPanel.Top = 0;
                else if (topValue > (this.Height - selectPanel.Height)) selectPanel.Top = this.Height - selectPanel.Height;
                else selectPanel.Top = topValue;
            }
        }

        private void panelYAxisTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Stores the grab point for dragging panelYAxisSet, in the same way as the
                // parameter panel.
                panelYAxisOX = e.X;
                panelYAxisOY = e.Y;
            }
        }

        private void panelYAxisTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The same clamped drag rule as the parameter panel keeps panelYAxisSet fully
                // inside the control.
                int leftValue = panelYAxisSet.Left + e.X - panelYAxisOX;
                if (leftValue < 0) panelYAxisSet.Left = 0;
                else if (leftValue > (this.Width - panelYAxisSet.Width)) panelYAxisSet.Left = this.Width - panelYAxisSet.Width;
                else panelYAxisSet.Left = leftValue;

                int topValue = panelYAxisSet.Top + e.Y - panelYAxisOY;
                if (topValue < 0) panelYAxisSet.Top = 0;
                else if (topValue > (this.Height - panelYAxisSet.Height)) panelYAxisSet.Top = this.Height - panelYAxisSet.Height;
                else panelYAxisSet.Top = topValue;
            }
            // Focus moves to the save button on every mouse-move event, whichever button is held.
            btnYAxisSetSave.Focus();
        }

        /// <summary>
        /// Forwards title-bar mouse events to subscribers; with no subscribers the events are
        /// dropped.
        /// </summary>
        public event TitleMouseDown plotTitleMouseDown;
        private void panelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (plotTitleMouseDown != null) plotTitleMouseDown(sender, e);
        }
        public event TitleMouseMove plotTitleMouseMove;
        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (plotTitleMouseMove != null) plotTitleMouseMove(sender, e);
        }
        #endregion

        /// <summary>
        /// Sums every column width plus a 60-pixel margin and gives panelPlot the rest of
        /// panelMain's width; e.g. columns of 300 and 200 leave panelMain.Width - 560.
        /// </summary>
        private void dgvValue_DoubleClick(object sender, EventArgs e)
        {
            decimal x;
            x = 0;
            for (int i = 0; i < this.dgvValue.ColumnCount; i++) x = x + dgvValue.Columns[i].Width;
            int y = (int)Math.Ceiling(x) + 60;
            panelPlot.Width = panelMain.Width - y;
        }



        #region 其他键盘快捷键操作
        /// <summary>
        /// Maps "S", "D" and "1" to the single-cursor, double-cursor and resume handlers with null
        /// sender and args; any other key does nothing.
        /// </summary>
        public void subPlotShortcutKey(string strKey)
        {
            switch (strKey)
            {
                case "S":
                    singleCursorTBW_Click(null, null);
                    break;
                case "D":
                    doubleCursorTBW_Click(null, null);
                    break;
                case "1":
                    resumeTBW_Click(null, null);
                    break;
            }
        }
        #endregion
        #region 工具栏左边面板事件
        private void panelToolLeft_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        #region 参数选择界面的事件
        private void parameterPanel_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container only on explicit disposal, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
