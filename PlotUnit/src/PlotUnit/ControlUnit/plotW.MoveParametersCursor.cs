/*
 * Keeps the plot's time cursor, its value grid and its series-selection panel in step with
 * playback and user edits. On each time step the current time becomes an X value, the axis window
 * moves or stays pinned, and the white time cursor is set as a fraction of the axis span. Then the
 * grid is refilled by the routine that matches mIntCursorType: 0 for latest values, 1 for a single
 * cursor, 2 for a double cursor. The selection panel edits ShowChartDictCopy and the row controls;
 * Save checks the rows, removes the series listed in delLine, and clones the copy back into
 * ShowChartDict, while Cancel re-clones the committed dictionary and rewrites the controls from
 * it. subInitDataTable must run again after mIntCursorType changes, because the grid's column
 * layout depends on that mode.
 */
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.LogUnit;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Types;
using Model.Enum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Language = CommonUnit.ControlUnit.Language;

namespace PlotUnit.ControlUnit
{
    public partial class plotW : UserControl, InterfaceLanguageText
    {
        #region 时间移动事件

        public void subMoveNext(DateTime dtTime, long lngFrameNo)
        {
            // The converted time is kept in the field dblCurrentX, so the window test and the
            // pointer position below both use the same value.
            dblCurrentX = funGetDoubleTime(dtTime);
            // In the normal view the window is rebuilt by subSetPlot2Hour once X is a full
            // cXSpan2H past the axis minimum or falls before it. For example, with Min 100 and
            // cXSpan2H 50, an X of 150 or 99 rebuilds the window and an X of 149 does not. In the
            // large view the minimum stays pinned at dblFirstX.
            if (_boolLargeGraph == false)
            {
                if ((dblCurrentX - plot1.XAxes[0].Min) >= cXSpan2H || dblCurrentX < plot1.XAxes[0].Min)
                    subSetPlot2Hour();
            }
            else
                plot1.XAxes[0].Min = dblFirstX;

            // The pointer position is the fraction (X - Min) / Span, rounded to three places in
            // decimal. For example, Min 100, Span 50 and X 133.33 give 33.33 / 50 = 0.6666, which
            // rounds to 0.667. A Span of 0 makes the decimal division throw DivideByZeroException.
            plotCursorCurrent.Pointer1.Position = (double)decimal.Round((decimal)(dblCurrentX - plot1.XAxes[0].Min) / (decimal)plot1.XAxes[0].Span, 3);

            // Mode 0 labels the latest values with the frame number, mode 1 reads at the single
            // cursor and mode 2 at both cursors. Any other value leaves the grid as it is.
            if (mIntCursorType == 0)
                subSetLastValue(lngFrameNo.ToString());
            else if (mIntCursorType == 1)
                subSetCursorValue();
            else if (mIntCursorType == 2)
                subSetDoubleCursorValue();
        }

        /// <summary>
        /// Runs exactly the same steps as subMoveNext: it converts the time, moves or pins the
        /// window, sets the time pointer and refreshes the grid for the current cursor mode.
        /// </summary>
        public void subMovePre(DateTime dtTime, long lngFrameNo)
        {
            dblCurrentX = funGetDoubleTime(dtTime);
            if (_boolLargeGraph == false)
            {
                if ((dblCurrentX - plot1.XAxes[0].Min) >= cXSpan2H || dblCurrentX < plot1.XAxes[0].Min)
                    subSetPlot2Hour();
            }
            else
                plot1.XAxes[0].Min = dblFirstX;

            plotCursorCurrent.Pointer1.Position = (double)decimal.Round((decimal)(dblCurrentX - plot1.XAxes[0].Min) / (decimal)plot1.XAxes[0].Span, 3);

            if (mIntCursorType == 0)
                subSetLastValue(lngFrameNo.ToString());
            else if (mIntCursorType == 1)
                subSetCursorValue();
            else if (mIntCursorType == 2)
                subSetDoubleCursorValue();
        }

        /// <summary>
        /// Same steps as subMoveNext and subMovePre, from converting the time to refreshing the
        /// grid for the active cursor mode.
        /// </summary>
        public void subScroll(DateTime dtTime, long lngFrameNo)
        {
            dblCurrentX = funGetDoubleTime(dtTime);
            if (_boolLargeGraph == false)
            {
                if ((dblCurrentX - plot1.XAxes[0].Min) >= cXSpan2H || dblCurrentX < plot1.XAxes[0].Min)
                    subSetPlot2Hour();
            }
            else
                plot1.XAxes[0].Min = dblFirstX;

            plotCursorCurrent.Pointer1.Position = (double)decimal.Round((decimal)(dblCurrentX - plot1.XAxes[0].Min) / (decimal)plot1.XAxes[0].Span, 3);

            if (mIntCursorType == 0)
                subSetLastValue(lngFrameNo.ToString());
            else if (mIntCursorType == 1)
                subSetCursorValue();
            else if (mIntCursorType == 2)
                subSetDoubleCursorValue();
        }

        #endregion

        #region 参数设置
        /// <summary>
        /// 鼠标双击曲线展示参数选择区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void plot1DataView_DoubleClick(object sender, EventArgs e)
        {
            // The selection panel is refused with a localized warning while panelYAxisSet is
            // visible, so the two panels are never open together.
            if (panelYAxisSet.Visible)
            {
                String strMsg = Language.LanguageUnit.GetLanguageErrorMessage("601");
                PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                return;
            }

            try
            {
                // All edits go to ShowChartDictCopy. ShowChartDict stays as committed until Save
                // clones the copy back, or Cancel clones it over the copy again.
                ShowChartDictCopy = (Dictionary<string, ChartShowData>)PubMethodUnit.Clone(ShowChartDict);
                List<string> yAxisName = new List<string>();
                // Entry 0 is blank, so in each Y-axis combo index i (1 to 6) maps to
                // yAxisPapameterDict[i] and index 0 means no axis. SetParameterTextBoxValue
                // depends on this mapping.
                yAxisName.Add("");
                for (int i = 1; i <= 6; i++)
                {
                    yAxisName.Add(yAxisPapameterDict[i].DisplayNameStr);
                }
                string strComboYAxisName = "";
                // Each row's Y-axis combo is found by name among nested controls. Its selected
                // index is saved before the items are cleared and restored afterwards, because
                // clearing the items drops the selection.
                for (int i = 20; i >= 1; i--)
                {
                    strComboYAxisName = YCOMBOBOX + i;
                    if (this.Controls.Find(strComboYAxisName, true).Where(x => x.Name == strComboYAxisName).Count() > 0)
                    {
                        ComboBoxW yAxis = (ComboBoxW)this.Controls.Find(strComboYAxisName, true)[0];
                        int index = yAxis.SelectedIndex;
                        yAxis.Items.Clear();
                        yAxis.Items.AddRange(yAxisName.ToArray());
                        yAxis.SelectedIndex = index;
                    }
                }
                // Centering here can give negative coordinates when the control is smaller than
                // the panel; SetParameterPanelPoint below recalculates the position and clamps X
                // to 0 in that case.
                int X = (this.Width - selectPanel.Width) / 2; int Y = (this.Height - selectPanel.Height) / 2;
                selectPanel.Location = new Point(X, Y);
                selectPanel.Visible = true;
                SaveBtn.Focus();
                // The row list scrolls back to the top each time the panel opens.
                parameterPanel.VerticalScroll.Value = 0;
                selectPanel.BringToFront();

                SetParameterPanelPoint();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图弹出参数选择错误！", ex);
            }
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            // funPapameterSaveCheck shows its own warning, so returning here leaves the panel open
            // with the user's edits still in it.
            if (!funPapameterSaveCheck())//检查输入是否合理
            {
                return;
            }
            // Needs two levels of parents. When the grandparent is named MainFrmHis, the history
            // chart is marked as started.
            if (Parent.Parent.Name == "MainFrmHis")
            {
                if (!boolHistoryChartStart)
                {
                    boolHistoryChartStart = true;
                }

            }

            // Fills in defaults before the panel closes: Y axis 1 and line width "1" for any row
            // whose property is selected but left blank.
            SetParameterTextBoxValue(true);

            selectPanel.Visible = false;

            // delLine holds keys of rows removed while editing. Each one is removed from
            // plot1.Channels by matching CurSeriesName, and from XY_DisplayValueDic and the copy.
            // The isdel break stops the foreach right after Channels.Remove, so the enumeration
            // does not go on over the changed collection, and only the first matching channel is
            // removed.
            foreach (string item in delLine)
            {
                // Each deletion has its own try, so a failure is logged and the remaining keys are
                // still processed.
                try
                {
                    if (ShowChartDictCopy.ContainsKey(item))
                    {
                        ChartShowData show = null;
                        show = ShowChartDictCopy[item];
                        bool isdel = false;
                        foreach (PlotChannelTrace chart in plot1.Channels)
                        {
                            if (chart.Name == show.CurSeriesName)
                            {
                                for (int i = 0; i < plot1.Channels.Count; i++)
                                {
                                    if (plot1.Channels[i].Name == chart.Name)
                                    {
                                        plot1.Channels.Remove(i);
                                        isdel = true;
                                        break;
                                    }
                                }
                                if (isdel)
                                {
                                    break;
                                }
                            }
                        }
                        XY_DisplayValueDic.Remove(ShowChartDictCopy[item].CurSeriesName);
                        ShowChartDictCopy.Remove(item);
                    }

                }
                catch (Exception ex)
                {
                    Logs.LogInfo("保存时删除错误！", ex);
                }

            }


            // Cleared after use, so the next Save does not apply the same deletions again.
            delLine.Clear();


            // The edited copy becomes the committed set that SetParameterTextBoxValue(false) and
            // Cancel restore from.
            ShowChartDict = (Dictionary<string, ChartShowData>)PubMethodUnit.Clone(ShowChartDictCopy);

            // _boolInitDataTable is raised before the series are redrawn. The redraw routine is
            // chosen by P_HistoryMainForm.
            _boolInitDataTable = true;
            //曲线图展示
            if (PubParameterUnit.P_HistoryMainForm == true)
                IsAllSeriesFalg();
            else
                IsSeriesFalg();
        }

        /// <summary>
        /// 参数选择区的取消按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Pending deletions are discarded first. The copy is then rebuilt from the committed
            // dictionary, and the row controls are rewritten from ShowChartDict.
            delLine.Clear();
            ShowChartDictCopy = (Dictionary<string, ChartShowData>)PubMethodUnit.Clone(ShowChartDict);

            SetParameterTextBoxValue(false);
            selectPanel.Visible = false;
        }

        /// <summary>
        /// 检查输入参数是否合法
        /// </summary>
        /// <returns></returns>
        private bool funPapameterSaveCheck()
        {
            try
            {
                // checkIsRepeat collects "type/property" keys. For example, two rows with type "A"
                // and property "Speed" both give "A/Speed", so the second one is rejected with
                // warning 691.
                List<string> checkIsRepeat = new List<string>();
                string strMsg = "";
                for (int i = 1; i <= 20; i++)
                {
                    string chartSetName = DISPLAYCHECKBOX + i;
                    string typeComboboxName = TYPECOMBOBOX + i;
                    string propComboboxName = LINECOMBOBOX + i;
                    string yAxis_name = YCOMBOBOX + i;
                    string lineWidth = LINEWIDTH + i;
                    // All five controls of each of the 20 rows must exist. A missing one makes [0]
                    // throw, which is logged and makes the check return false.
                    CheckBox checkBox = (CheckBox)this.Controls.Find(chartSetName, true)[0];
                    ComboBoxW typeCombobox = (ComboBoxW)this.Controls.Find(typeComboboxName, true)[0];
                    ComboBoxW propCombobox = (ComboBoxW)this.Controls.Find(propComboboxName, true)[0];
                    ComboBoxW yAxisComboBox = (ComboBoxW)this.Controls.Find(yAxis_name, true)[0];
                    TextBox lineWidthTextBox = (TextBox)this.Controls.Find(lineWidth, true)[0];
                    // A row with a type but no property is rejected. Rows are checked in order,
                    // and the first failure shows its warning and stops the check.
                    if (typeCombobox.Text != "" && propCombobox.Text == "")
                    {
                        strMsg = Language.LanguageUnit.GetLanguageErrorMessage("690");
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                        return false;
                    }

                    if (propCombobox.Text != "")
                    {
                        // The "as" cast yields null when SelectedItem is not a ComboBoxParameter,
                        // so obj.DisplayMember throws and the check returns false through the
                        // catch.
                        ComboBoxParameter obj = typeCombobox.SelectedItem as ComboBoxParameter;
                        String str = obj.DisplayMember;
                        String str1 = propCombobox.Text;
                        String idAndType = str + "/" + str1;
                        string combobox = propCombobox.Parent.Name;
                        foreach (string strLine in checkIsRepeat)
                        {
                            if (idAndType == strLine)
                            {
                                strMsg = Language.LanguageUnit.GetLanguageErrorMessage("691");
                                PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                                return false;
                            }
                        }
                        checkIsRepeat.Add(idAndType);
                    }

                    // A row with no property must be fully blank: not checked, with no Y axis text
                    // and no line width. A row with a property must have Y axis text and a line
                    // width that PubMethodUnit.IsInteger accepts.
                    if (propCombobox.Text == "")
                    {
                        if (checkBox.Checked)
                        {
                            strMsg = Language.LanguageUnit.GetLanguageErrorMessage("692");
                            PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                            return false;
                        }

                        if (yAxisComboBox.Text != "")
                        {
                            strMsg = Language.LanguageUnit.GetLanguageErrorMessage("693");
                            PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                            return false;
                        }

                        if (lineWidthTextBox.Text != "")
                        {
                            strMsg = Language.LanguageUnit.GetLanguageErrorMessage("694");
                            PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                            return false;
                        }

                    }
                    else
                    {
                        if (yAxisComboBox.Text == "")
                        {
                            strMsg = Language.LanguageUnit.GetLanguageErrorMessage("695");
                            PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                            return false;
                        }

                        if (lineWidthTextBox.Text == "")
                        {
                            strMsg = Language.LanguageUnit.GetLanguageErrorMessage("696");
                            PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                            return false;
                        }
                        else
                        {
                            string strLineText = lineWidthTextBox.Text;
                            if (!PubMethodUnit.IsInteger(strLineText))
                            {
                                strMsg = Language.LanguageUnit.GetLanguageErrorMessage("641");
                                PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, strMsg);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception during the check blocks the save, because false is returned.
                Logs.LogInfo("保存前检查错误！", ex);
                return false;
            }

        }

        /// <summary>
        /// 曲线参数配置
        /// </summary>
        private void subSaveParameterData()
        {
            try
            {


            }
            catch (Exception ex)
            {
                Logs.LogInfo("保存参数设置错误！", ex);
            }
        }

        /// <summary>
        /// 设置参数区的位置
        /// </summary>
        private void SetParameterPanelPoint()
        {
            int panelWidth = this.Width;
            int panelHeight = this.Height;
            int SWidth = selectPanel.Width;
            int SHeight = selectPanel.Height;
            // Centers selectPanel. For example, a control 800 wide with a 600-wide panel gives X =
            // 100. With a control 500 wide, X would be -50, so it is set to 0 and scrolling is
            // turned on.
            int X = (panelWidth - SWidth) / 2; int Y = (panelHeight - SHeight) / 2;
            if (panelWidth < SWidth)
            {
                X = 0;
                selectPanel.AutoScroll = true;
                selectPanel.VerticalScroll.Value = 0;
            }

            selectPanel.Location = new Point(X, Y);

            // Runs on every call, so each resize or repaint also scrolls the row list back to the
            // top.
            parameterPanel.VerticalScroll.Value = 0;
        }

        /// <summary>
        /// Every repaint of the control also places selectPanel again through
        /// SetParameterPanelPoint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SetParameterPanelPoint();
        }

        private void selectPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel highlight-colored border on all four sides of the selection panel.
            ControlPaint.DrawBorder(e.Graphics, selectPanel.ClientRectangle,
                                  SystemColors.Highlight, 1, ButtonBorderStyle.Solid,
                                  SystemColors.Highlight, 1, ButtonBorderStyle.Solid,
                                  SystemColors.Highlight, 1, ButtonBorderStyle.Solid,
                                  SystemColors.Highlight, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 窗口大小变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChartW_SizeChanged(object sender, EventArgs e)
        {
            // Resizing the control places the selection panel again.
            SetParameterPanelPoint();
        }

        /// <summary>
        /// 给已选择的值赋值（true）和，获取值给下拉框赋值（false）
        /// </summary>
        /// <param name="flag"></param>
        private void SetParameterTextBoxValue(bool flag)
        {
            // true fills defaults for rows that have a property selected; false rewrites all row
            // controls from the committed ShowChartDict.
            if (flag)
            {
                try
                {
                    for (int i = 1; i <= 20; i++)
                    {
                        string combobox_name = LINECOMBOBOX + i;
                        string yAxis_name = YCOMBOBOX + i;
                        string lineWidthTextBox_name = LINEWIDTH + i;
                        ComboBoxW propCombobox = null;
                        if (this.Controls.Find(combobox_name, true).Where(x => x.Name == combobox_name).Count() > 0)
                        {
                            propCombobox = (ComboBoxW)this.Controls.Find(combobox_name, true)[0];
                            if (propCombobox.SelectedIndex >= 0)
                            {
                                if (this.Controls.Find(yAxis_name, true).Where(x => x.Name == yAxis_name).Count() > 0)
                                {
                                    ComboBoxW comboBoxYAxis = (ComboBoxW)this.Controls.Find(yAxis_name, true)[0];
                                    // SelectedIndex -1 (nothing selected) and 0 (the blank entry)
                                    // both become 1, the first real Y axis.
                                    if (comboBoxYAxis.SelectedIndex < 1)
                                    {
                                        comboBoxYAxis.SelectedIndex = 1;
                                    }
                                }
                                if (this.Controls.Find(lineWidthTextBox_name, true).Where(x => x.Name == lineWidthTextBox_name).Count() > 0)
                                {
                                    TextBox TBlist = (TextBox)this.Controls.Find(lineWidthTextBox_name, true)[0];
                                    if (TBlist.Text == "")
                                    {
                                        // A blank line width defaults to "1".
                                        TBlist.Text = "1";
                                    }
                                }
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    Logs.LogInfo("曲线图参数保存异常", ex);
                }

            }
            else
            {
                try
                {
                    for (int i = 1; i <= 20; i++)
                    {
                        string chartSetName = DISPLAYCHECKBOX + i;
                        string colorComboboxName = COLORCOMBOBOX + i;
                        string combobox_name = LINECOMBOBOX + i;
                        string typecombobox_name = TYPECOMBOBOX + i;
                        string yAxis_name = YCOMBOBOX + i;
                        string lineWidthTextBox_name = LINEWIDTH + i;

                        if (this.Controls.Find(typecombobox_name, true).Where(x => x.Name == typecombobox_name).Count() > 0)
                        {
                            string propText = "";
                            ComboBoxW propCombobox = null;
                            // The property combo is looked up in its own try, so if it can't be
                            // found propText stays empty and the rest of the row is still read.
                            try
                            {
                                propCombobox = (ComboBoxW)this.Controls.Find(combobox_name, true)[0];
                                propText = propCombobox.Text;
                            }
                            catch (Exception) { }
                            ComboBoxW typeCombobox = (ComboBoxW)this.Controls.Find(typecombobox_name, true)[0];
                            ComboBoxW comboBoxYAxis = (ComboBoxW)this.Controls.Find(yAxis_name, true)[0];
                            TextBox lineWidthTextBox = (TextBox)this.Controls.Find(lineWidthTextBox_name, true)[0];
                            CheckBox checkBox = (CheckBox)this.Controls.Find(chartSetName, true)[0];
                            ColorDropDownList colorDropDownList = (ColorDropDownList)this.Controls.Find(colorComboboxName, true)[0];
                            String typeName = typeCombobox.Text;

                            // Rows are keyed in ShowChartDict by the Name of the type combo's
                            // parent control; delLine and ShowChartDictCopy use the same keys.
                            string parentName = typeCombobox.Parent.Name;

                            if (ShowChartDict.ContainsKey(parentName))
                            {
                                ChartShowData chartShowData = ShowChartDict[parentName];
                                // Each control is assigned only when its stored value differs from
                                // what it currently shows.
                                if (!chartShowData.typeComboBoxText.Equals(typeName))
                                {
                                    typeCombobox.Text = chartShowData.typeComboBoxText;
                                }
                                if (!chartShowData.propComboBoxText.Equals(propText))
                                {
                                    propCombobox.Text = chartShowData.propComboBoxText;

                                }
                                if (!chartShowData.ShowFlag.Equals(checkBox.Checked))
                                {
                                    checkBox.Checked = chartShowData.ShowFlag;
                                }
                                if (!chartShowData.YAxis.Equals(comboBoxYAxis.SelectedIndex))
                                {
                                    comboBoxYAxis.SelectedIndex = chartShowData.YAxis;

                                }
                                if (!chartShowData.LineWidth.Equals(lineWidthTextBox.Text))
                                {
                                    lineWidthTextBox.Text = chartShowData.LineWidth.ToString();

                                }
                                if (!chartShowData.LineColor.Equals(colorDropDownList.SelectedItem))
                                {
                                    colorDropDownList.SelectedItem = chartShowData.LineColor;
                                }
                            }
                            else
                            {
                                // Rows with no committed entry are reset to blank, unchecked, with
                                // Y-axis index 0. Their color selection is left unchanged.
                                typeCombobox.Text = "";
                                propCombobox.Text = "";
                                checkBox.Checked = false;
                                comboBoxYAxis.SelectedIndex = 0;
                                lineWidthTextBox.Text = "";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logs.LogInfo("曲线图参数取消异常", ex);
                }
            }
        }

        /// <summary>
        /// 清除曲线及X轴数据
        /// </summary>
        public void GraphsClear()
        {
            // Removes every channel and every stored X lookup, and shows the cleared window from
            // the current frame onward.
            plot1.Channels.Clear();

            // Frame numbers start at 1 and index_X starts at 0, so Cur_FrameNo 1 gives index_X 0,
            // and the axis Min is set to that.
            index_X = PubParameterUnit.Cur_FrameNo - 1;//从0开始
            X_DateTime.Clear();
            X_FrameNo.Clear();
            XY_DisplayValueDic.Clear();

            plot1.XAxes[0].Min = index_X;
            plot1.XAxes[0].Span = cXSpan2H;
        }

        #endregion

        #region  文字（游标/栅格）

        /// <summary>
        /// 显示栅格、初始化栅格内容
        /// </summary>
        private void subInitDataTable()
        {
            // Selecting the first cell scrolls the grid back to column 0 while all columns still
            // exist; Mono would otherwise paint from a column removed below.
            if (dgvValue.RowCount > 0) dgvValue.CurrentCell = dgvValue[0, 0];
            // Values go in even columns (0, 2, ... 16) with the odd columns left empty between
            // them. Mode 2 needs 17 columns for color, name, y1, time1, y2, time2, max, min and
            // avg; the other modes need 7. Row 0 is the header, so the row count is the number of
            // channels plus one.
            dgvValue.Rows.Clear();
            if (mIntCursorType == 2)
                dgvValue.ColumnCount = 17;
            else
                dgvValue.ColumnCount = 7;
            dgvValue.RowCount = plot1.Channels.Count + 1;
            dgvValue.Rows[0].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            dgvValue.Rows[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            dgvValue[0, 0].Value = dicGridHeader["color"].ToString();
            dgvValue[2, 0].Value = dicGridHeader["name"].ToString();
            // In any mode other than 0, 1 or 2, the header shows only the color and name titles.
            if (mIntCursorType == 0)
            {
                dgvValue[4, 0].Value = dicGridHeader["y"].ToString();
                dgvValue[6, 0].Value = dicGridHeader["time"].ToString();
            }
            else if (mIntCursorType == 1)
            {
                dgvValue[4, 0].Value = dicGridHeader["y1"].ToString();
                dgvValue[6, 0].Value = dicGridHeader["time1"].ToString();
            }
            else if (mIntCursorType == 2)
            {
                dgvValue[4, 0].Value = dicGridHeader["y1"].ToString();
                dgvValue[6, 0].Value = dicGridHeader["time1"].ToString();
                dgvValue[8, 0].Value = dicGridHeader["y2"].ToString();
                dgvValue[10, 0].Value = dicGridHeader["time2"].ToString();
                dgvValue[12, 0].Value = dicGridHeader["max"].ToString();
                dgvValue[14, 0].Value = dicGridHeader["min"].ToString();
                dgvValue[16, 0].Value = dicGridHeader["avg"].ToString();
            }
            // Row i + 1 belongs to plot1.Channels[i]. It shows a bar in that channel's color and
            // the channel's name. Odd data rows are shaded, so with 3 channels rows 1 and 3 are
            // gray and row 2 is not.
            for (int i = 0; i < dgvValue.RowCount - 1; i++)
            {
                dgvValue[0, i + 1].Value = "━";
                dgvValue.Rows[i + 1].Cells[0].Style.Font = new Font("Segoe UI ", 20F, FontStyle.Bold, GraphicsUnit.Point);
                dgvValue.Rows[i + 1].Cells[0].Style.ForeColor = plot1.Channels[i].Color;
                dgvValue.Rows[i + 1].Cells[0].Style.SelectionForeColor = plot1.Channels[i].Color;
                dgvValue.Rows[i + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvValue[2, i + 1].Value = plot1.Channels[i].Name;
                if ((i + 1) % 2 == 1)
                    dgvValue.Rows[i + 1].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            }

            dgvValue.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        #endregion

        #region 游标
        private void subInitCursor()
        {
            // The plot's data-cursor mode is switched on through the toolbar before the cursors
            // are added.
            plot1.ToolBarAdapter.DoButtonClickDataCursor();//打开游标

            //游标1 
            plotCursor1.Style = PlotDataCursorMultipleStyle.CrossHair;
            plotCursor1.ClippingStyle = PlotClippingStyle.None;
            plotCursor1.XAxisName = plot1.XAxes[0].Name;
            plotCursor1.YAxisName = plot1.YAxes[0].Name;
            plotCursor1.Pointer1.Position = 0.333;
            plotCursor1.Color = System.Drawing.Color.Yellow;
            plotCursor1.Hint.Visible = false;
            plotCursor1.ContextMenuEnabled = false;
            plotCursor1.MouseUp += plotCursor1_MouseUp;
            plot1.DataCursors.Add(plotCursor1);

            //游标2 
            plotCursor2.Style = PlotDataCursorMultipleStyle.CrossHair;
            plotCursor2.ClippingStyle = PlotClippingStyle.None;
            plotCursor2.XAxisName = plot1.XAxes[0].Name;
            plotCursor2.YAxisName = plot1.YAxes[0].Name;
            // Cursor 2 starts two thirds of the way across. For example, xSpan 120 gives
            // mdblCursorX2 80 and a position of 80 / 120 = 0.667.
            mdblCursorX2 = xSpan / 3 * 2;
            plotCursor2.Pointer1.Position = (double)decimal.Round((decimal)mdblCursorX2 / (decimal)xSpan, 3);
            plotCursor2.Color = System.Drawing.Color.Orange;
            plotCursor2.Hint.Visible = false;
            plotCursor2.ContextMenuEnabled = false;
            plotCursor2.MouseUp += plotCursor2_MouseUp;
            plot1.DataCursors.Add(plotCursor2);


            // The white time cursor is added only for the history main form. It starts hidden, at
            // the fraction Min / Span rounded to three places.
            if (PubParameterUnit.P_HistoryMainForm == true)
            {
                //时间游标
                plotCursorCurrent.Style = PlotDataCursorMultipleStyle.CrossHair;
                plotCursorCurrent.ClippingStyle = PlotClippingStyle.None;
                plotCursorCurrent.XAxisName = plot1.XAxes[0].Name;
                plotCursorCurrent.YAxisName = plot1.YAxes[0].Name;
                plotCursorCurrent.Pointer1.Position = (double)decimal.Round((decimal)plot1.XAxes[0].Min / (decimal)plot1.XAxes[0].Span, 3);
                plotCursorCurrent.Color = System.Drawing.Color.White;
                plotCursorCurrent.Hint.Visible = false;
                plotCursorCurrent.Visible = false;
                plot1.DataCursors.Add(plotCursorCurrent);
            }

        }

        /// <summary>
        /// After cursor 1 is dragged, only modes 1 and 2 refresh the grid; mode 0 ignores the drag.
        /// </summary>
        private void plotCursor1_MouseUp(object sender, MouseEventArgs e)
        {
            if (mIntCursorType == 1)
            {
                subSetCursorValue();
            }
            else if (mIntCursorType == 2)
            {
                subSetDoubleCursorValue();
            }
        }

        /// <summary>
        /// Cursor 2 always refreshes the double-cursor values.
        /// </summary>
        private void plotCursor2_MouseUp(object sender, MouseEventArgs e)
        {
            subSetDoubleCursorValue();
        }

        private void singleCursorTBW_Click(object sender, EventArgs e)
        {
            // Returns without toggling whenever funCheckEditHave reports true.
            if (funCheckEditHave())
                return;

            try
            {
                // Turning the single cursor off falls back to mode 0. Turning it on sets mode 1
                // and also closes the double cursor, so only one cursor mode is active at a time.
                // Button captions come from dicCursorButton keys "0", "1" and "2".
                if (_boolSingleCursorOpen)//关闭
                {
                    plotCursor1.Visible = false;
                    singleCursorTBW.mText = dicCursorButton["1"].ToString();
                    _boolSingleCursorOpen = false;
                    mIntCursorType = 0;
                }
                else
                {
                    plotCursor1.Visible = true;
                    singleCursorTBW.mText = dicCursorButton["0"].ToString();
                    _boolSingleCursorOpen = true;
                    //关闭双游标
                    plotCursor2.Visible = false;
                    doubleCursorTBW.mText = dicCursorButton["2"].ToString();
                    _boolDoubleCursorOpen = false;
                    mIntCursorType = 1;

                }

                // The grid is rebuilt before it is filled, because its column count depends on the
                // mode just chosen.
                subInitDataTable();

                // With no channels the grid keeps only its header. In mode 0 the first channel's
                // last X is turned into a frame number, which labels the latest values.
                if (plot1.Channels.Count >= 1)
                {
                    if (mIntCursorType == 0)
                    {
                        double dblTime = plot1.Channels[0].XLast;
                        long lngFrameNo = funGetFrameNoByX(dblTime);
                        subSetLastValue(lngFrameNo.ToString());
                    }
                    else if (mIntCursorType == 1)
                    {
                        subSetCursorValue();
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("单游标按钮事件错误！", ex);
            }
        }

        #endregion
    }
}
