/*
 * Manages the chart's six Y-axis settings and keeps the plot's channels in step with
 * ShowChartDict. The settings panel is validated first, then its fields are copied into
 * yAxisPapameterEditDict, and that edit copy is cloned into the live yAxisPapameterDict. The live
 * copy is applied to the plot, stored under "Chart", and can be exported as a timestamped XML
 * file. ShowChartDict entries drive channel creation, property updates (axis, visibility, color,
 * width), and removal of a series that has been renamed. SetPointsData appends one live point per
 * series, while CreratePlot backfills a new series from stored rows. Several pieces of state are
 * shared between these paths: the display-text map XY_DisplayValueDic, the frame maps X_DateTime
 * and slistFrameNoX, and the X positions dblFirstX, dblCurrentX, dblLastX and dblXSpanAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Xml;

using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit;
using CommonUnit.LogUnit;
using Model.Enum;
using BLL;
using Model;
using System.Data.Common;
using System.IO.Ports;
using Iocomp.Classes;
using Iocomp.Classes.Base;
using Iocomp.Communications;
using Iocomp.Miscellaneous;
using Iocomp.Communications.Base;
using PlotUnit;
using Iocomp.Instrumentation.Plotting;
using System.Data.OleDb;

namespace PlotUnit.ControlUnit
{
    public partial class plotW : System.Windows.Forms.UserControl, InterfaceLanguageText
    {

        /// <summary>
        /// y轴参数设置检查
        /// </summary>
        /// <returns></returns>
        private bool funYAxisSetCheck()
        {
            // The checks run in a fixed order and stop at the first failure, which shows one
            // localized warning and returns false. Each field is tested for emptiness before its
            // number format, so the user gets the specific message for that case. Every
            // double.Parse below runs only on text that IsNumeric has already accepted. Any
            // exception that still occurs is logged and counts as a failure.
            try
            {
                //检查名称
                if (txtYAxisSetName.Text == "")
                {
                    // The code string is a message key that LanguageUnit resolves to text in the
                    // current language; each failed check has its own key.
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("681");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查最大值是否为空
                if (txtYAxisSetMaxValue.Text == "")
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("682");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查最小值是否为空
                if (txtYAxisSetMinValue.Text == "")
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("683");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查最大值是否为数字
                if (!PubMethodUnit.IsNumeric(txtYAxisSetMaxValue.Text))
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("652");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查最小值是否数字
                if (!PubMethodUnit.IsNumeric(txtYAxisSetMinValue.Text))
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("653");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查最大值是否小于最小值
                if (double.Parse(txtYAxisSetMaxValue.Text) <= double.Parse(txtYAxisSetMinValue.Text))
                {
                    // The maximum must be strictly greater than the minimum: max 10 with min 10 is
                    // rejected, and max 10 with min 9.5 passes.
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("684");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }

                //检查开始位置是否为空
                if (txtYAxisSetDockStart.Text == "")
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("686");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查开始位置是否数字
                if (!PubMethodUnit.IsNumeric(txtYAxisSetDockStart.Text))
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("654");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查开始位置是否在0~1之间
                double douTemp = double.Parse(txtYAxisSetDockStart.Text);
                // The start position must lie in the closed range 0 to 1. The values 0 and 1 pass,
                // while -0.1 or 1.2 are rejected.
                if (!(douTemp >= 0 && douTemp <= 1))
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("662");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查结束位置是否为空
                if (txtYAxisSetDockEnd.Text == "")
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("685");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查结束位置是否数字
                if (!PubMethodUnit.IsNumeric(txtYAxisSetDockEnd.Text))
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("655");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查结束位置是否在0~1之间
                douTemp = double.Parse(txtYAxisSetDockEnd.Text);
                // The end position uses the same closed 0 to 1 range as the start, with its own
                // message key.
                if (!(douTemp >= 0 && douTemp <= 1))
                {
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("663");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }
                //检查结束位置是否小于开始位置
                if (double.Parse(txtYAxisSetDockEnd.Text) <= double.Parse(txtYAxisSetDockStart.Text))
                {
                    // The end must be strictly greater than the start: start 0.5 with end 0.5 is
                    // rejected, and start 0 with end 1 passes.
                    string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("687");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
                    return false;
                }

                // This line is reached only when every check above has passed, so callers can
                // parse all five numeric fields afterwards.
                return true;
            }
            catch (Exception ex)
            {
                Logs.LogInfo(" y轴编辑保存前检查出错！", ex);
                return false;
            }
        }

        /// <summary>
        /// 编集保存参数设置
        /// </summary>
        private void subSaveYAxisSetForEdit()
        {
            // The combo's Tag holds the axis number as text. A missing Tag becomes "1", and any
            // number outside 1 to 6 is forced to 1, so the write always lands on a key between 1
            // and 6. Only the edit dictionary changes here; the live dictionary is replaced only
            // by the save click.
            if (this.cmbwYAxisSetName.Tag == null) this.cmbwYAxisSetName.Tag = "1";
            int myIndex = int.Parse(this.cmbwYAxisSetName.Tag.ToString());
            if (myIndex < 1 || myIndex > 6) myIndex = 1;
            // The name and the display checkbox are copied with no further checks.
            yAxisPapameterEditDict[myIndex].DisplayNameStr = this.txtYAxisSetName.Text;
            yAxisPapameterEditDict[myIndex].DisplayCheckBool = this.chkDisplyCheck.Checked;
            // Each numeric field is parsed in its own try block, so one bad value does not stop
            // the others from being stored. On failure a fallback is written: 100 for max, 0 for
            // min, 0 for start and 1 for stop.
            try
            {
                yAxisPapameterEditDict[myIndex].MaxValue = double.Parse(this.txtYAxisSetMaxValue.Text);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图y轴参数最大值付值错误！", ex);
                yAxisPapameterEditDict[myIndex].MaxValue = 100;
            }
            // The minimum falls back to 0, which keeps it below the maximum's fallback of 100.
            try
            {
                yAxisPapameterEditDict[myIndex].MinValue = double.Parse(this.txtYAxisSetMinValue.Text);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图y轴参数最小值付值错误！", ex);
                yAxisPapameterEditDict[myIndex].MinValue = 0;
            }
            // The start falls back to 0, the low end of the allowed 0 to 1 range.
            try
            {
                yAxisPapameterEditDict[myIndex].StartLocation = double.Parse(this.txtYAxisSetDockStart.Text);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图y轴参数开始位置付值错误！", ex);
                yAxisPapameterEditDict[myIndex].StartLocation = 0;
            }
            // The stop falls back to 1, the high end, so fallback start and stop together span the
            // full range.
            try
            {
                yAxisPapameterEditDict[myIndex].StopLocation = double.Parse(this.txtYAxisSetDockEnd.Text);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图y轴参数结束位置付值错误！", ex);
                yAxisPapameterEditDict[myIndex].StopLocation = 1;
            }
        }


        /// <summary>
        /// 保存修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYAxisSetSave_Click(object sender, EventArgs e)
        {
            // The order matters: validation comes first, so subSaveYSetForEdit normally never
            // needs its parse fallbacks. Then the edit copy is written, and the live dictionary is
            // replaced by a Clone of it.
            if (funYAxisSetCheck())
            {
                subSaveYAxisSetForEdit();
                yAxisPapameterDict = (Dictionary<int, YAxisParameter>)PubMethodUnit.Clone(yAxisPapameterEditDict);
                // The panel must be hidden before subSaveYSet is called, because subSaveYSet
                // returns early through funCheckEditHave while panelYAxisSet is visible.
                panelYAxisSet.Visible = false;
                // This runs only after yAxisPapameterDict has been replaced, and it is followed by
                // the persisted save.
                subSetPlotYAxis();
                subSaveYSet();   
            }
        }

        private void txtYAxisSetValue_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtYAxisSetDock_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 取消修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYAxisSetCancel_Click(object sender, EventArgs e)
        {
            // Cancelling discards the panel's edits by replacing the edit dictionary with a Clone
            // of the live one, so the edit copy matches the last saved settings again.
            yAxisPapameterEditDict = (Dictionary<int, YAxisParameter>)PubMethodUnit.Clone(yAxisPapameterDict);

            panelYAxisSet.Visible = false;
        }

        //导出y轴
        private void exportSetTBW_Click(object sender, EventArgs e)
        {
            // Export is refused silently while either panel is open. Otherwise the outcome is
            // shown as a warning box: key 613 after a written file, and key 614 when the dialog
            // was cancelled or writing failed.
            if (funCheckEditHave()) return;
            if (funExportYset())
            {
                string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("613");
                PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
            }
            else
            {
                string mstrOutStr = LanguageUnit.GetLanguageErrorMessage("614");
                PubMethodUnit.ShowMessageBox(E_MessageBox.Warning, mstrOutStr);
            }
        }

        /// <summary>
        /// 导出y轴配置
        /// </summary>
        /// <returns></returns>
        private bool funExportYset()
        {
            try
            {
                // The user picks a folder. Cancel returns false, and OK returns whatever
                // funCreateXml reports. An exception, such as one from the dialog itself, is
                // logged and also returns false.
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.Description = @"请选择文件路径";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string strSelectPath = dialog.SelectedPath;
                    if (funCreateXml(strSelectPath))
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
                // This line is reached only after OK was chosen but funCreateXml returned false.
                return false;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("导出XML文件出错！" + ex);
                return false;
            }
        }
        /// <summary>
        /// 把y轴配置写入指定XML文件
        /// </summary>
        private bool funCreateXml(string strSelectPath)
        {
            try
            {
                // The timestamp goes down to the second, so two exports to the same folder within
                // one second target the same file path.
                string DateTimeNow = System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss");
                // The file name is the folder path, a backslash, "YAxisSet_", the timestamp and
                // ".xml".
                string filePath = strSelectPath + @"\YAxisSet_" + DateTimeNow + ".xml";

                //创建一个XML
                XmlDocument doc = new XmlDocument();
                //创建(<?XML verson="1.0" encoding="UTF-8">    
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                //创建根节点<yAxisParameters>
                XmlNode root = doc.CreateElement("yAxisParameters");
                //创建子节点
                for (int i = 1; i <= 6; i++)
                {
                    // One yAxis element is written for each key from 1 to 6 of the live
                    // dictionary, so all six keys must exist. A missing key throws, the catch
                    // below logs it, and no file is written.
                    XmlNode product = doc.CreateElement("yAxis");
                    //创建属性id
                    XmlAttribute id = doc.CreateAttribute("ID");
                    id.Value = i.ToString();
                    product.Attributes.Append(id);
                    //创建属性Name
                    XmlAttribute productName = doc.CreateAttribute("Name");
                    // The Name attribute is yAxisName followed by the index. The user-entered name
                    // goes to the DisplayName attribute instead.
                    productName.Value = yAxisName + i.ToString();
                    product.Attributes.Append(productName);
                    //创建属性DisplayCheck
                    XmlAttribute productDisplayChecked = doc.CreateAttribute("DisplayCheck");
                    // The display flag is written as "Y" for true and "N" for false.
                    productDisplayChecked.Value = yAxisPapameterDict[i].DisplayCheckBool ? "Y" : "N";
                    product.Attributes.Append(productDisplayChecked);
                    //创建属性MaxValue
                    XmlAttribute productMaxValue = doc.CreateAttribute("MaxValue");
                    // Doubles are written with ToString() in the current culture, so the decimal
                    // separator follows the machine's settings; 0.5 may appear as "0,5".
                    productMaxValue.Value = yAxisPapameterDict[i].MaxValue.ToString();
                    product.Attributes.Append(productMaxValue);
                    //创建属性MinValue
                    XmlAttribute productMinValue = doc.CreateAttribute("MinValue");
                    productMinValue.Value = yAxisPapameterDict[i].MinValue.ToString();
                    product.Attributes.Append(productMinValue);
                    //创建属性DockStart
                    XmlAttribute productDockStart = doc.CreateAttribute("DockStart");
                    productDockStart.Value = yAxisPapameterDict[i].StartLocation.ToString();
                    product.Attributes.Append(productDockStart);
                    //创建属性DockStop
                    XmlAttribute productDockStop = doc.CreateAttribute("DockStop");
                    productDockStop.Value = yAxisPapameterDict[i].StopLocation.ToString();
                    product.Attributes.Append(productDockStop);
                    //创建属性Order
                    XmlAttribute productOrder = doc.CreateAttribute("Order");
                    // The Order value is exported from the live dictionary, although the settings
                    // panel never edits it.
                    productOrder.Value = yAxisPapameterDict[i].OrderInt.ToString();
                    product.Attributes.Append(productOrder);
                    //创建属性DisplayName
                    XmlAttribute productDisplayName = doc.CreateAttribute("DisplayName");
                    productDisplayName.Value = yAxisPapameterDict[i].DisplayNameStr.ToString();
                    product.Attributes.Append(productDisplayName);

                    // Each element is attached under the root in key order, giving IDs 1 through 6
                    // in sequence.
                    root.AppendChild(product);
                }

                // The root is appended first, and the declaration is then inserted before it so
                // that the declaration ends up as the document's first node.
                doc.AppendChild(root);
                //为文档添加XML声明(<?XML verson="1.0" encoding="UTF-8">          
                doc.InsertBefore(dec, doc.DocumentElement);
                // The file is saved only after all six elements are built, so a failure partway
                // through the loop writes nothing.
                doc.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("创建XML文件出错！" + ex);
                return false;
            }
        }

        /// <summary>
        /// 保存画面及y轴参数设置
        /// </summary>
        private void subSaveYSet()
        {
            // The live settings are stored under the "Chart" key through LanguageUnit. Nothing is
            // stored while a panel is open, and the returned success flag is not acted on in
            // either branch.
            if (funCheckEditHave()) return;
            if (LanguageUnit.SetPlotYAxisParameterResource("Chart", yAxisPapameterDict))
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// 检查画面操作是否可用
        /// true不可用，false可用
        /// </summary>
        /// <returns></returns>
        private bool funCheckEditHave()
        {
            // A true result means operations are blocked. The Y-axis panel is checked first, then
            // selectPanel, and false is returned only when both are hidden.
            if (panelYAxisSet.Visible == true)
            {
                return true;
            }
            else if (selectPanel.Visible == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set the Plot Object start frame
        /// </summary>
        public void subSetStartX()
        {
            // The start frame is the current global frame number minus one, so frame 1 gives 0.
            lngStartX = CommonUnit.PubParameterUnit.Cur_FrameNo - 1;
        }

        /// <summary>
        /// Set the collection value to create the chart, no output parameter
        /// </summary>
        public void SetPointsData()
        {
            // Each ShowChartDict entry adds at most one point, with its X value taken from its own
            // Date through funGetDoubleTime. Afterwards the cursor readout is refreshed according
            // to mIntCursorType, and the X axis may be moved. An empty dictionary does nothing.
            try
            {
                if (ShowChartDict.Count > 0)
                {
                    int intTemp = 1;
                    // The value -1 is only an initial placeholder; it is overwritten from the
                    // first entry before any use.
                    double dblXTemp = -1;
                    foreach (KeyValuePair<string, ChartShowData> kv in ShowChartDict)
                    {
                        ChartShowData chartShowData = kv.Value;
                        string s_name = chartShowData.CurSeriesName;
                        bool ishavechannel = chartShowData.IsClear;

                        dblXTemp = funGetDoubleTime(chartShowData.Date);
                        try
                        {
                            // Only the first entry sets index_X, dblCurrentX and the frame-to-time
                            // maps. Every later entry files its display text under that same frame
                            // key. Remove before Add replaces the entry for a frame that is
                            // already present instead of throwing on a duplicate key.
                            if (intTemp == 1)
                            {
                                index_X = chartShowData.FrameNo;
                                intTemp = 0;
                                X_DateTime.Remove(index_X.ToString());
                                X_DateTime.Add(index_X.ToString(), chartShowData.Date);
                                slistFrameNoX.Remove(index_X);
                                slistFrameNoX.Add(index_X, dblXTemp);
                                dblCurrentX = dblXTemp;
                            }
                            // Display texts are stored by series name and then by frame number
                            // text. For a given frame the first text stored is kept, and later
                            // texts for the same frame are ignored.
                            if (!XY_DisplayValueDic.ContainsKey(chartShowData.CurSeriesName))
                            {
                                Dictionary<string, string> valueTemp = new Dictionary<string, string>();
                                valueTemp.Add(index_X.ToString(), chartShowData.DisplayValue);
                                XY_DisplayValueDic.Add(chartShowData.CurSeriesName, valueTemp);
                            }
                            else
                            {
                                Dictionary<string, string> valueTemp = XY_DisplayValueDic[chartShowData.CurSeriesName] as Dictionary<string, string>;
                                if (!valueTemp.ContainsKey(index_X.ToString())) valueTemp.Add(index_X.ToString(), chartShowData.DisplayValue);
                            }

                            // A point is added only when its X differs from the channel's last X,
                            // so repeated calls within the same time step do not stack points at
                            // one X. An error for one entry is logged inside the loop, and the
                            // remaining entries are still processed.
                            if (plot1.Channels[s_name].XLast != dblXTemp) plot1.Channels[s_name].AddXY(dblXTemp, chartShowData.Value);
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("描点异常：", ex);
                        }
                    }
                    
                    // Cursor type 0 shows the latest frame's values, 1 the single cursor and 2 the
                    // double cursor; any other value refreshes nothing.
                    if (mIntCursorType == 0)
                        subSetLastValue(index_X.ToString());
                    else if (mIntCursorType == 1)
                        subSetCursorValue();
                    else if (mIntCursorType == 2)
                        subSetDoubleCursorValue();

                    // Only on the first call, the X axis minimum is pinned to the first point's X.
                    // The flag then stops later calls from moving it again.
                    if (_boolFirstPoint == false)
                    {
                        dblFirstX = dblCurrentX;
                        plot1.XAxes[0].Min = dblFirstX;
                        _boolFirstPoint = true;
                    }

                    // The view moves automatically only while the user has not moved it. In normal
                    // view, subSetPlot2Hour runs once the current X is 0.00756 or more past the
                    // axis minimum. In large view, subSetPlotAll runs once the data spans more
                    // than 90% of dblXSpanAll; for example, with a span of 1.0 it runs when
                    // current minus first exceeds 0.9.
                    if (_boolUserHaveMove == false)
                    {
                        if (_boolLargeGraph == false)
                        {
                            if (dblCurrentX - plot1.XAxes[0].Min >= 0.00756)
                                subSetPlot2Hour();
                        }
                        else
                        {
                            if (dblCurrentX - dblFirstX > dblXSpanAll * 0.9) subSetPlotAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-entry loop, such as in the cursor update or axis
                // moves, is logged with its stack trace and abandons the rest of this call.
                Logs.LogInfo("出现异常：" + ex.Message + "，所在行号：" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Find files from ShowChartDict to see if a new plot is needed
        /// ShowChartDict中如果有变化线化设置信息，则作相应更新
        /// </summary>
        private void IsSeriesFalg()
        {
            // The method works in two passes. The first pass handles renames: for entries flagged
            // IsClear whose recorded HisSeriesName differs from the current name, the old channel
            // and its display texts are removed. The second pass updates channels that already
            // exist and creates missing ones through CrerateSeries, which loads no history.
            // subInitDataTable then runs once if requested.
            try
            {
                //先更新已存在的曲线设置
                ChartShowData chartShowData = null;
                string s_name = "";
                bool ishaveclear = false;
                string hississname = "";

                foreach (KeyValuePair<string, ChartShowData> kv in ShowChartDict)
                {
                    chartShowData = kv.Value;
                    s_name = chartShowData.CurSeriesName;
                    ishaveclear = chartShowData.IsClear;
                    hississname = chartShowData.HisSeriesName;

                    if (ishaveclear)
                    {
                        // When no earlier name is recorded, nothing is removed, but the IsClear
                        // flag is still reset below.
                        if (hississname != null && !hississname.Equals(""))
                        {
                            if (chartShowData.HisSeriesName != s_name)
                            {
                                try
                                {
                                    // The loop removes only the first channel matching the old
                                    // name and then breaks, because Remove(b) shifts the indices
                                    // of the channels after it.
                                    for (int b = 0; b < plot1.Channels.Count; b++)
                                    {
                                        if (plot1.Channels[b].Name == chartShowData.HisSeriesName)
                                        {
                                            //移除曲线
                                            plot1.Channels.Remove(b);
                                            break;
                                        }
                                    }
                                    // The old display texts are dropped even when no matching
                                    // channel was found. Any error is swallowed, and the new name
                                    // is recorded as the history name regardless.
                                    XY_DisplayValueDic.Remove(chartShowData.HisSeriesName);
                                }
                                catch (Exception)
                                {
                                }
                                chartShowData.HisSeriesName = s_name;
                            }
                        }
                        else
                        {
                        }

                        chartShowData.IsClear = false;
                    }
                }

                foreach (KeyValuePair<string, ChartShowData> kv in ShowChartDict)
                {
                    ChartShowData ChartShowData = kv.Value;
                    string seriesName = ChartShowData.CurSeriesName;
                    bool ishavechannel = ChartShowData.IsClear;
                    string hisSeriesName = ChartShowData.HisSeriesName;

                    // With no channels at all, each entry is created directly, and its IsClear
                    // flag is reset because there is nothing to rename.
                    if (plot1.Channels.Count > 0)
                    {
                        bool hasSeries = false;
                        for (int i = 0; i < plot1.Channels.Count; i++)
                        {
                            string channelName = plot1.Channels[i].Name;
                            if (channelName.Equals(seriesName))
                            {
                                hasSeries = true;
                                //当是y轴设置变化时
                                int yAxisIndex = (ChartShowData.YAxis >= 1 && ChartShowData.YAxis <= 6) ? ChartShowData.YAxis - 1 : 0;
                                // The axis is reassigned only when it differs. After that, the
                                // channel is shown only if its axis is visible and ShowFlag is
                                // true; a hidden axis keeps all of its channels hidden.
                                if (plot1.Channels[i].YAxisName != plot1.YAxes[yAxisIndex].Name)
                                    plot1.Channels[i].YAxisName = plot1.YAxes[yAxisIndex].Name;
                                //是否显示
                                if (plot1.Channels[i].YAxis.Visible)
                                    plot1.Channels[i].Visible = ChartShowData.ShowFlag;
                                else
                                    plot1.Channels[i].Visible = false;
                                //是否线色变化

                                if (plot1.Channels[i].Color != ColorTranslator.FromHtml(ChartShowData.LineColor))
                                    plot1.Channels[i].Color = ColorTranslator.FromHtml(ChartShowData.LineColor);
                                //是否线宽变化
                                PlotChannelTrace channelTrace = (PlotChannelTrace)plot1.Channels[i];
                                // The cast assumes every channel is a PlotChannelTrace, which
                                // holds for channels created by CrerateSeries and CreratePlot. The
                                // thickness is written only when it changes.
                                if (!(channelTrace.Trace.Thickness == ChartShowData.LineWidth))
                                    channelTrace.Trace.Thickness = ChartShowData.LineWidth;

                                // The loop stops at the first channel whose name matches, so only
                                // that channel is updated.
                                break;
                            }
                        }
                        // A name with no matching channel gets a new, empty channel; its points
                        // then arrive through SetPointsData.
                        if (!hasSeries)
                        {
                            //加线
                            CrerateSeries(seriesName, ChartShowData);
                        }
                    }
                    else
                    {
                        //加线
                        CrerateSeries(seriesName, ChartShowData);
                        ChartShowData.IsClear = false;
                    }
                }

                // This check comes after every entry has been processed, so subInitDataTable sees
                // the full set of channels. Clearing the flag makes the initialization run only
                // once per request.
                if (_boolInitDataTable)
                {
                    subInitDataTable();
                    _boolInitDataTable = false;
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图判断是否新增画线异常", ex);
            }
        }

        /// <summary>
        /// 创建series
        /// </summary>
        /// <param name="s_name"></param>
        private void CrerateSeries(string s_name, ChartShowData chartShowData)
        {
            // An existing name returns at once, so calling this twice is harmless. The channel
            // records its name as HisSeriesName so that a later rename can find and remove it. It
            // is bound to the first X axis and to the Y axis chosen by the 1 to 6 rule, and no
            // history points are loaded.
            try
            {
                PlotChannelTrace Series;
                //如果已经存在
                for (int i = 0; i < plot1.Channels.Count; i++)
                {
                    string channelName = plot1.Channels[i].Name;
                    if (channelName.Equals(s_name))
                    {
                        return;
                    }
                }

                Series = new PlotChannelTrace();
                //颜色必须，线宽可为0，跟随默认线宽
                if (chartShowData.LineColor != null && !chartShowData.LineColor.Equals(""))
                    Series.Color = ColorTranslator.FromHtml(chartShowData.LineColor);
                Series.Trace.Thickness = chartShowData.LineWidth;
                // Recording the name here lets the rename check in IsSeriesFalg compare the
                // current name with this one.
                chartShowData.HisSeriesName = s_name;
                Series.Name = s_name;
                if (chartShowData.YAxis >= 1 && chartShowData.YAxis <= 6)
                    Series.YAxisName = plot1.YAxes[chartShowData.YAxis - 1].Name;
                else
                    Series.YAxisName = plot1.YAxes[0].Name;
                Series.XAxisName = plot1.XAxes[0].Name;
                plot1.Channels.Add(Series);
                // The visibility rule is the same as in the update path: a hidden axis forces the
                // channel hidden, and otherwise ShowFlag decides.
                if (Series.YAxis.Visible)
                    Series.Visible = chartShowData.ShowFlag;
                else
                    Series.Visible = false;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("创建曲线线条异常", ex);
            }
        }

        private string funGetWSPStr(string wsp)
        {
            // The codes "1", "3", "5", "7" and "0" map to "L", "M", "H", "A" and "OFF". Null or
            // any other text gives "--"; for example, "5" gives "H" and "2" gives "--".
            string valueStr = "--";
            if (wsp == null)
                return valueStr;

            if (wsp.Equals("1"))
                valueStr = "L";
            else if (wsp.Equals("3"))
                valueStr = "M";
            else if (wsp.Equals("5"))
                valueStr = "H";
            else if (wsp.Equals("7"))
                valueStr = "A";
            else if (wsp.Equals("0"))
                valueStr = "OFF";
            else
                valueStr = "--";

            return valueStr;
        }

        /// <summary>
        /// 判断所显示曲线是否全存在数据若全有则创建缓存表
        /// </summary>
        private void IsAllSeriesFalg()
        {
            // This single-pass variant updates each existing channel and then handles a rename for
            // entries flagged IsClear. Missing series are built by CreratePlot, which also loads
            // stored history. subInitDataTable runs once at the end if requested.
            try
            {
                foreach (KeyValuePair<string, ChartShowData> kv in ShowChartDict)
                {
                    ChartShowData chartShowData = kv.Value;
                    string s_name = chartShowData.CurSeriesName;
                    bool ishavechannel = chartShowData.IsClear;
                    string hississname = chartShowData.HisSeriesName;

                    if (plot1.Channels.Count > 0)
                    {
                        bool hasSeries = false;
                        for (int i = 0; i < plot1.Channels.Count; i++)
                        {
                            string channelName = plot1.Channels[i].Name;
                            if (channelName.Equals(s_name))
                            {
                                hasSeries = true;
                                //当是y轴设置变化时
                                int yAxisIndex = (chartShowData.YAxis >= 1 && chartShowData.YAxis <= 6) ? chartShowData.YAxis - 1 : 0;
                                if (plot1.Channels[i].YAxisName != plot1.YAxes[yAxisIndex].Name)
                                    plot1.Channels[i].YAxisName = plot1.YAxes[yAxisIndex].Name;
                                //是否显示
                                if (plot1.Channels[i].YAxis.Visible)
                                    plot1.Channels[i].Visible = chartShowData.ShowFlag;
                                else
                                    plot1.Channels[i].Visible = false;
                                //是否线色变化
                                if (plot1.Channels[i].Color != ColorTranslator.FromHtml(chartShowData.LineColor))
                                    plot1.Channels[i].Color = ColorTranslator.FromHtml(chartShowData.LineColor);
                                //是否线宽变化
                                PlotChannelTrace channelTrace = (PlotChannelTrace)plot1.Channels[i];
                                if (!(channelTrace.Trace.Thickness == chartShowData.LineWidth))
                                    channelTrace.Trace.Thickness = chartShowData.LineWidth;

                                break;
                            }
                        }
                        // Unlike IsSeriesFalg, the rename check here comes after the property
                        // update for the current name, within the same pass.
                        if (ishavechannel)
                        {
                            if (hississname != null && !hississname.Equals(""))
                            {
                                if (chartShowData.HisSeriesName != s_name)
                                {
                                    try
                                    {
                                        for (int b = 0; b < plot1.Channels.Count; b++)
                                        {
                                            if (plot1.Channels[b].Name == chartShowData.HisSeriesName)
                                            {
                                                //移除曲线
                                                plot1.Channels.Remove(b);
                                                // Here the old display texts are removed only when
                                                // the old channel was actually found.
                                                XY_DisplayValueDic.Remove(chartShowData.HisSeriesName);
                                                break;
                                            }
                                        }

                                    }
                                    catch (Exception)
                                    {
                                    }
                                    chartShowData.HisSeriesName = s_name;
                                }
                            }
                            else
                            {
                            }

                            chartShowData.IsClear = false;
                        }
                        if (!hasSeries)
                        {
                            //加线                 

                            CreratePlot(s_name, chartShowData);
                        }
                    }
                    else
                    {
                        // On an empty plot the history name is set after creation, which repeats
                        // what CreratePlot already recorded; IsClear is also reset.
                        CreratePlot(s_name, chartShowData);
                        chartShowData.IsClear = false;
                        chartShowData.HisSeriesName = s_name;
                    }
                }

                // As in IsSeriesFalg, the data table is initialized once, after all entries.
                if (_boolInitDataTable)
                {
                    subInitDataTable();
                    _boolInitDataTable = false;
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图判断是否新增画线异常", ex);
            }
        }

        /// <summary>
        /// 创建plot
        /// </summary>
        /// <param name="s_name"></param>
        /// <param name="chartShowData"></param>
        private void CreratePlot(string s_name, ChartShowData chartShowData)
        {
            // tempCount is taken before this channel is added, so only the first series built on
            // an empty plot defines dblFirstX, dblLastX and the frame-to-time maps. Series added
            // later reuse those values. The channel is set up as in CrerateSeries but without the
            // duplicate-name check, then filled from stored rows, and finally the X span is
            // recomputed and the whole range is shown.
            try
            {
                //系统第一次创建线
                int tempCount = plot1.Channels.Count;
                PlotChannelTrace Series = new PlotChannelTrace();

                //颜色必须，线宽可为0，跟随默认线宽
                if (chartShowData.LineColor != null && !chartShowData.LineColor.Equals(""))
                    Series.Color = ColorTranslator.FromHtml(chartShowData.LineColor);
                Series.Trace.Thickness = chartShowData.LineWidth;
                chartShowData.HisSeriesName = s_name;
                Series.Name = s_name;
                if (chartShowData.YAxis >= 1 && chartShowData.YAxis <= 6)
                    Series.YAxisName = plot1.YAxes[chartShowData.YAxis - 1].Name;
                else
                    Series.YAxisName = plot1.YAxes[0].Name;
                Series.XAxisName = plot1.XAxes[0].Name;
                plot1.Channels.Add(Series);
                if (Series.YAxis.Visible)
                    Series.Visible = chartShowData.ShowFlag;
                else
                    Series.Visible = false;
                //画线用

                DataTable myPointTable = new DataTable("Plot_data");
                string sql = "";
                string propertyString = chartShowData.PropertyName;
                string tableNameTemp = "";
                // The type match ignores case, and "odu" and "idu" select their tables. Any other
                // type leaves the table name empty unless the property redirects the query below.
                switch (chartShowData.Type.ToLower())
                {
                    case "odu":
                        tableNameTemp = "ODU_Table";
                        break;
                    case "idu":
                        tableNameTemp = "IDU_Table";
                        break;
                }
                // This property (and T4, a system value) reads column RM (T4) from
                // RefrigerantSystem_Table without an address filter, whatever the unit type.
                if (chartShowData.PropertyName.ToLower() == "odurunmodel" || chartShowData.PropertyName.ToLower() == "t4")
                {
                    tableNameTemp = "RefrigerantSystem_Table";
                    propertyString = chartShowData.PropertyName.ToLower() == "t4" ? "T4" : "RM";
                    sql = "select FrameNo, mDateTime, " + propertyString + " from " + tableNameTemp;
                }
                else
                {
                    // For all other properties, only rows whose address equals the entry's Address
                    // are read.
                    sql = "select FrameNo, mDateTime, " + propertyString + " from " + tableNameTemp + " where address = " + chartShowData.Address;
                }
                
                
                
                myPointTable = clsHistory.funGetAllplotPoint(sql);
                Dictionary<string, string> dicDisplayValue = null;
                dicDisplayValue = new Dictionary<string, string>();
                // Columns are read by position, which matches the select order: 0 is the frame
                // number, 1 the timestamp and 2 the property value.
                for (int i = 0; i < myPointTable.Rows.Count; i++)
                {
                    long frameNo = long.Parse(myPointTable.Rows[i][0].ToString());
                    DateTime mDateTimeTemp = DateTime.Parse(myPointTable.Rows[i][1].ToString());
                    double xTemp = funGetDoubleTime(mDateTimeTemp);
                    string frameDataTemp = myPointTable.Rows[i][2].ToString();
                    string displayStr = "";
                    double ValueTemp = 0;

                    // Each property has its own conversion rule. In every case a null, empty or
                    // "--" value is plotted as cErrorValue and displayed as "--".
                    switch (chartShowData.PropertyName.ToLower())
                    {


                        case "odurunmodel":
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                // Run-model codes are looked up by their raw text, so every stored
                                // code must be a key of the dictionary. A missing key throws, the
                                // catch below logs it, and loading for this series stops.
                                displayStr = dicODURunModel[frameDataTemp].ToString();
                                ValueTemp = double.Parse(frameDataTemp);
                            }
                            break;
                        case "runmodel":
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                displayStr = dicIDURunModel[frameDataTemp].ToString();
                                ValueTemp = double.Parse(frameDataTemp);
                            }
                            break;
                        case "wsp":
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                displayStr = funGetWSPStr(frameDataTemp);
                                ValueTemp = double.Parse(frameDataTemp);
                            }
                            break;
                        case "t4":
                        case "t3":
                        case "t71":
                        case "t72":
                        case "t2b":
                        case "t2":
                        case "t1":
                        case "ts":
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                // Temperatures are converted according to the global temperature
                                // type, and the display text shows the converted number rather
                                // than the stored one.
                                ValueTemp = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(frameDataTemp));
                                displayStr = ValueTemp.ToString();
                            }
                            break;
                        case "sv1":
                        case "sv2":
                        case "sv4":
                        case "sv5":
                        case "sv6":
                        case "st1sta":
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                // The comparison ignores case, so "ON" and "on" give 1, while
                                // "Off" or any other text gives 0.
                                ValueTemp = frameDataTemp.ToLower() == "on" ? 1 : 0;
                                displayStr = frameDataTemp;
                            }
                            break;
                        case "fp":
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                // The comparison lowercases first, so "I00" matches "i00".
                                ValueTemp = frameDataTemp.ToLower() == "00" || frameDataTemp.ToLower() == "i00" ? 0 : 1;//如果是00或I00则为关，其它情况为开
                                displayStr = frameDataTemp;
                            }
                            break;
                        case "inv1":
                        case "exv1":
                        case "exv2":
                        case "exv":
                        case "ele1":
                        case "ele2":
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                ValueTemp = double.Parse(frameDataTemp);
                                displayStr = frameDataTemp;
                            }
                            break;
                        default:
                            if (frameDataTemp == null || frameDataTemp == "" || frameDataTemp == "--")
                            {
                                displayStr = "--";
                                ValueTemp = cErrorValue;
                            }
                            else
                            {
                                ValueTemp = double.Parse(frameDataTemp);
                                displayStr = frameDataTemp;
                            }
                            break;
                    }

                    // Only the first series on an empty plot fills the shared frame maps, and
                    // Remove before Add lets a frame that is already present be replaced instead
                    // of throwing.
                    if (tempCount <= 0)
                    {
                        if (i == 0)
                        {
                            dblFirstX = xTemp;
                            plot1.XAxes[0].Min = dblFirstX;
                            dblCurrentX = dblFirstX;
                        }

                        // The last row's X becomes dblLastX, which feeds the span calculation
                        // below.
                        if (i == myPointTable.Rows.Count - 1)
                            dblLastX = xTemp;
                        X_DateTime.Remove(frameNo.ToString());
                        X_DateTime.Add(frameNo.ToString(), mDateTimeTemp);
                        slistFrameNoX.Remove(frameNo);
                        slistFrameNoX.Add(frameNo, xTemp);
                    }

                    // As in SetPointsData, a point is skipped when its X equals the channel's last
                    // X.
                    if (plot1.Channels[s_name].XLast != xTemp)
                        plot1.Channels[s_name].AddXY(xTemp, ValueTemp);

                    dicDisplayValue.Add(frameNo.ToString(), displayStr);
                }
                // The display texts are registered under CurSeriesName, which is the key
                // SetPointsData later reads and extends.
                XY_DisplayValueDic.Add(chartShowData.CurSeriesName, dicDisplayValue);

                // Dividing by 0.7 makes the loaded data fill about 70% of the span. For example,
                // first 10.0 and last 10.7 give a span of 1.0, and SetPointsData then redraws once
                // current minus first passes 0.9.
                dblXSpanAll = (dblLastX - dblFirstX) / 0.7;

                subSetPlotAll();

                // The current-value cursor is shown only after the history has loaded
                // successfully; a failure above skips this step.
                plotCursorCurrent.Visible = true;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("创建曲线线条异常", ex);
            }
        }
    }
}
