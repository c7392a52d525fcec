/*
 * Keeps per-row chart line settings for the plot control up to date, in a dictionary keyed by each
 * settings row's parent panel name (ShowChartDictCopy). Each settings row holds a type combo box,
 * a line combo box, a color list, a display check box, a Y-axis combo box and a line-width text
 * box. Their names are a shared prefix plus the row index, so each handler finds its sibling
 * controls by rebuilding those names. Choosing a type fills the row's line combo box from lists
 * built earlier; choosing a line assembles a ChartShowData from ParamterAllDict, defaultConfigDict
 * and yAxisPapameterDict. Those lists and dictionaries, including the six axes from
 * funYAxisParameterInit, must be filled before the row handlers run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Model.Enum;
using CommonUnit;
using BLL;
using System.Linq;
using CommonUnit.ControlUnit;
using Iocomp.Instrumentation.WF;
using CommonUnit.ControlUnit.Language;
using System.Collections.Concurrent;
using CommonUnit.LogUnit;
using Iocomp.Instrumentation.WF.Plot;
using Microsoft.VisualBasic.PowerPacks;
using LogUnit = CommonUnit.LogUnit;


namespace PlotUnit.ControlUnit
{
    public partial class plotW : UserControl,InterfaceLanguageText
    {
        /// <summary>
        /// 初始化IDU参数的下拉框
        /// </summary>
        private void subInitIDUParameter() 
        {
            // Clearing first means a repeated call rebuilds the list instead of appending
            // duplicates; the same holds for the IDU and MS lists below.
            comboBoxParameterSystemList.Clear();
            // Each table row becomes one entry: the "show_par" column is the text shown to the
            // user and "entity_par" the value kept. ParameterHeaderMember is not set on these
            // entries.
            for (int i = 0; i < PubChartLanguagePara.G_GraphsChartTableParaSYS.Rows.Count; i++)
            {
                ComboBoxParameter cpc = new ComboBoxParameter();

                cpc.DisplayMember = PubChartLanguagePara.G_GraphsChartTableParaSYS.Rows[i]["show_par"].ToString();
                cpc.ValueMember = PubChartLanguagePara.G_GraphsChartTableParaSYS.Rows[i]["entity_par"].ToString();

                comboBoxParameterSystemList.Add(cpc);
            }
            comboBoxParameterIDUList.Clear();
            for (int i = 0; i < PubChartLanguagePara.G_GraphsChartTableParaIDU.Rows.Count; i++)
            {
                ComboBoxParameter cpc = new ComboBoxParameter();

                cpc.DisplayMember = PubChartLanguagePara.G_GraphsChartTableParaIDU.Rows[i]["show_par"].ToString();
                cpc.ValueMember = PubChartLanguagePara.G_GraphsChartTableParaIDU.Rows[i]["entity_par"].ToString();

                comboBoxParameterIDUList.Add(cpc);
            }

            comboBoxParameterMSList.Clear();
            for (int i = 0; i < PubChartLanguagePara.G_GraphsChartTableParaMS.Rows.Count; i++)
            {
                ComboBoxParameter cpc = new ComboBoxParameter();

                cpc.DisplayMember = PubChartLanguagePara.G_GraphsChartTableParaMS.Rows[i]["show_par"].ToString();
                cpc.ValueMember = PubChartLanguagePara.G_GraphsChartTableParaMS.Rows[i]["entity_par"].ToString();

                comboBoxParameterMSList.Add(cpc);
            }

        }


        private DataTable funODUParameterSelect(string ODUPowerString)
        {
            try
            {
                // This is the shared table itself, so the catch below can hand it back unchanged.
                System.Data.DataTable ODUParameterSelectTable = PubChartLanguagePara.G_GraphsChartTableParaODU;
                string selectStr = ODUPowerString;
                System.Data.DataRow[] rows = null;

                // All listed models currently take every row of the table unfiltered; any other
                // model leaves rows null.
                switch (PubParameterUnit.G_SystemConfig.CModel)
                {
                    case E_SystemModel.Luna:
                        rows = ODUParameterSelectTable.Select();
                        break;
                    case E_SystemModel.VanGogh:
                        rows = ODUParameterSelectTable.Select();
                        break;
                    case E_SystemModel.Craterlak:
                        rows = ODUParameterSelectTable.Select();
                        break;
                    case E_SystemModel.Gemini:
                        rows = ODUParameterSelectTable.Select();
                        break;
                    case E_SystemModel.Gelato:
                        rows = ODUParameterSelectTable.Select();
                        break;
                    case E_SystemModel.Phoenix:
                        rows = ODUParameterSelectTable.Select();
                        break;
                    default:
                        break;
                }

                // A null row set, or one with no rows, makes CopyToDataTable throw, and the catch
                // then returns the shared table unsorted. Otherwise the copy is sorted by "id_par"
                // ascending and returned as a new table.
                DataTable singleParaOutdoor = rows.CopyToDataTable();
                singleParaOutdoor.DefaultView.Sort = "id_par ASC";
                singleParaOutdoor = singleParaOutdoor.DefaultView.ToTable();
                return singleParaOutdoor;

            }
            catch (Exception err)
            {
                LogUnit.Logs.LogInfo("", err);
                // On failure the caller receives the shared ODU table rather than a copy, so
                // changes to it reach every other user of that table.
                return PubChartLanguagePara.G_GraphsChartTableParaODU;

            }
        }

  
    
        private string SetLineColorDefault(string LineName)
        {

            // Returns the stored default color name for a line, or an empty string when no default
            // exists for that name.
            if

                (colorDefaultList.ContainsKey(LineName))
                {
                    return colorDefaultList[LineName];
                }
            else
            {
                return "";
            }

        }

    


        /// <summary>
        /// 参数设置中显示选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void displayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox mCheckBoxProduct = sender as CheckBox;
                // The parent panel's name is the key used for every row in ShowChartDictCopy.
                string panelName = mCheckBoxProduct.Parent.Name;

                bool mOK = ShowChartDictCopy.ContainsKey(panelName);
                // A row with no line chosen yet has no entry, so toggling its check box records
                // nothing; comboBox_SelectedIndexChanged later reads the box's state when it
                // creates the entry.
                if (!mOK) return;
                ChartShowData chartShowData = ShowChartDictCopy[panelName];
                // ChartShowData is a reference type, so setting the flag on the looked-up object
                // updates the dictionary entry directly.
                chartShowData.ShowFlag = mCheckBoxProduct.Checked;


            }
            catch (Exception err)
            {
                LogUnit.Logs.LogInfo("参数设置显示选择事件错误！", err);
            }
        }

        /// <summary>
        /// 参数设置中颜色选择下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorDropDownList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one has no try/catch, so a sender that is not a
            // ColorDropDownList raises out of the handler.
            ColorDropDownList mColor = sender as ColorDropDownList;
            string panelName = mColor.Parent.Name;

            string name = mColor.Name;

            bool mOK = ShowChartDictCopy.ContainsKey(panelName);
            ChartShowData chartShowData = null;
            // Without an entry for the panel the color is dropped here;
            // comboBox_SelectedIndexChanged reads the color list's text when the line is chosen.
            if (mOK)
            {
                chartShowData= ShowChartDictCopy[panelName];
                chartShowData.LineColor = mColor.Text;

                chartShowData.name = panelName;
                ShowChartDictCopy[panelName] = chartShowData;
            }

        }

        /// <summary>
        /// 参数设置中线数据二级下拉列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxW typeCombobox = sender as ComboBoxW;

                // Index 0 is treated as the empty first entry, so choosing it (or having no
                // selection, -1) leaves the line combo box as it is.
                if (typeCombobox.SelectedIndex <= 0) return;


                string mValueMember, mParameterHeaderMember;
                if (typeCombobox.SelectedItem != null)
                {
                    ComboBoxParameter dpc = typeCombobox.SelectedItem as ComboBoxParameter;
                    mValueMember = dpc.ValueMember;
                    mParameterHeaderMember = dpc.ParameterHeaderMember;
                }
                else
                {
                    mValueMember = string.Empty;
                    mParameterHeaderMember = string.Empty;
                }
                string rowIndex = typeCombobox.RowIndex;
                // The row's line combo box is found by name: the LINECOMBOBOX prefix plus the same
                // row index carried by the type combo box.
                string parameterCBName = LINECOMBOBOX + rowIndex;

                int exitsP = (from x in Controls.Find(parameterCBName, true) where x.Name == parameterCBName select x).Count();
                if ((from x in Controls.Find(parameterCBName, true) where x.Name == parameterCBName select x).Count() > 0)
                {
                    ComboBoxW lineCombobox = Controls.Find(parameterCBName, true)[0] as ComboBoxW;
                    // DataSource is cleared first so the Items collection can be edited directly
                    // below.
                    lineCombobox.DataSource = null;
                    // The type's value picks the source list: "ODU" uses the list stored for this
                    // type's header member, while "IDU", "MS" and "SYSTEM" use the fixed lists
                    // from subInitIDUParameter. Any other value leaves the line combo box empty.
                    if (mValueMember.Equals("ODU"))
                    {
                        lineCombobox.Items.Clear();
                        lineCombobox.Text = "";

                        // A missing header key throws KeyNotFoundException, which the silent catch
                        // below swallows and leaves the line box already emptied.
                        List<ComboBoxParameter> comboBoxParameterODUList = PubMethodUnit.Clone(comboBoxParameterODULisDic[mParameterHeaderMember]) as List<ComboBoxParameter>;
                         // Each branch adds a clone of its list, so the combo box never holds the
                         // shared list objects.
                         lineCombobox.Items.AddRange(comboBoxParameterODUList.ToArray());

                    }else  if (mValueMember.Equals("IDU"))
                    {
                        lineCombobox.Items.Clear();
                        lineCombobox.Text = "";
                        List<ComboBoxParameter> comboBoxParameterPowerODUList = PubMethodUnit.Clone(comboBoxParameterIDUList) as List<ComboBoxParameter>;
                        lineCombobox.Items.AddRange(comboBoxParameterPowerODUList.ToArray());
                    }
                    else if (mValueMember.Equals("MS"))
                    {
                        lineCombobox.Items.Clear();
                        lineCombobox.Text = "";
                        List<ComboBoxParameter> comboBoxParameterPowerODUList = PubMethodUnit.Clone(comboBoxParameterMSList) as List<ComboBoxParameter>;
                        lineCombobox.Items.AddRange(comboBoxParameterPowerODUList.ToArray());

                    }
                    else if (mValueMember.Equals("SYSTEM"))
                    {
                        lineCombobox.Items.Clear();
                        lineCombobox.Text = "";
                        List<ComboBoxParameter> comboBoxParameterPowerODUList = PubMethodUnit.Clone(comboBoxParameterSystemList) as List<ComboBoxParameter>;
                        lineCombobox.Items.AddRange(comboBoxParameterPowerODUList.ToArray());

                    }
                    else
                    {
                        lineCombobox.Items.Clear();
                        lineCombobox.Text = "";
                    }
                    // Selecting the first item raises the line combo box's own change event, so
                    // the row's chart data is set up at once when that handler is wired.
                    if(lineCombobox.Items.Count > 0)
                        lineCombobox.SelectedIndex = 0;
                }


            }
            catch (Exception)
            {
                // Any failure here is ignored without logging.
                return;
            }
        }

        /// <summary>
        /// 参数设置中显示曲线属性三级下拉列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string mColorText = "";

                ComboBoxW mComboBox = sender as ComboBoxW;
                // An empty text or "--" means the row's line was cleared: the entry is flagged
                // IsClear and the panel queued in delLine, then the row's other settings are
                // reset.
                if (mComboBox.Text.Equals("") || mComboBox.Text.Equals("--"))
                {

                    bool mOKText = ShowChartDictCopy.ContainsKey(mComboBox.Parent.Name);
                    if (mOKText)
                    {
                        ChartShowData mShowDataText = null;

                        mShowDataText = ShowChartDictCopy[mComboBox.Parent.Name];

                        mShowDataText.IsClear = true;

                        // Removing before adding keeps one entry for the panel in delLine and puts
                        // it at the end.
                        delLine.Remove(mComboBox.Parent.Name);
                        delLine.Add(mComboBox.Parent.Name);
                    }
                    subOtherItemClear(mComboBox.RowIndex);

                    return;


                }

                string panelName = mComboBox.Parent.Name;
                string rowIndex = mComboBox.RowIndex;

                //参数设置的参数控件Name
                string color_name = COLORCOMBOBOX + rowIndex;
                string displayCheck_name = DISPLAYCHECKBOX + rowIndex;
                string yAxis_name = YCOMBOBOX + rowIndex;
                string lineWidthTextBox_name = LINEWIDTH + rowIndex;
                string typeComboBox_name = TYPECOMBOBOX + rowIndex;


                if ((from x in Controls.Find(color_name, true) where x.Name == color_name select x).Count() > 0)
                    mColorText = Controls.Find(color_name, true)[0].Text;

                // Choosing a real line takes the panel off the pending-delete list again.
                delLine.Remove(panelName);

                bool mOK = ShowChartDictCopy.ContainsKey(panelName);
                ChartShowData chartShowData = null;
                if (mOK)
                {
                    chartShowData = ShowChartDictCopy[panelName];
                    // The stored Property is compared with the selected item's string form; any
                    // difference flags the entry as IsClear before Property is overwritten below.
                    if (!chartShowData.Property.Equals(mComboBox.SelectedItem.ToString()))
                    {
                        chartShowData.IsClear = true;
                    }

                    string mPeroperty;
                    if (mComboBox.SelectedItem != null)
                        mPeroperty = (mComboBox.SelectedItem as ComboBoxParameter).ValueMember;
                    else
                        mPeroperty = string.Empty;

                    chartShowData.Property = mPeroperty;
                    string peroperty = mPeroperty;
                    string propertyComboox = mComboBox.Text;

                    string parameterHeaderStr = "";
                    string typeComboBoxText="";
                    // The type combo box's selected entry supplies the header member that prefixes
                    // the lookup key and the display text that prefixes the series name.
                    if ((from x in Controls.Find(typeComboBox_name, true) where x.Name == typeComboBox_name select x).Count() > 0)
                    {
                        ComboBoxParameter mSelectNode = (Controls.Find(typeComboBox_name, true)[0] as ComboBoxW).SelectedItem as ComboBoxParameter;
                        parameterHeaderStr = mSelectNode.ParameterHeaderMember;

                        typeComboBoxText = mSelectNode.DisplayMember;
                    }



                    //查找对应属性的值
                    ChartShowData currentShowData = ParamterAllDict[parameterHeaderStr + "/" + peroperty];

                    string propertyName = currentShowData.PropertyName;
                    // The series name pairs the type text with the line text, such as
                    // "Outdoor/Pressure".
                    string currSeriesName = typeComboBoxText + "/" + propertyComboox;


                    // PropertyName is replaced with the configured value name, or with itself when
                    // defaultConfigDict has no entry for it.
                    DefaultConfig defaultConfig = GetDefaultConfigDictValue(propertyName);
                    chartShowData.PropertyName = defaultConfig.ValueMemberStr;



                    chartShowData.Address = currentShowData.Address;
                    chartShowData.Type = currentShowData.Type;
                    chartShowData.CurSeriesName = currSeriesName;
                    chartShowData.typeComboBoxText = typeComboBoxText;
                    chartShowData.propComboBoxText = propertyComboox;
                    chartShowData.name = panelName;



                    if ((from x in Controls.Find(displayCheck_name, true) where x.Name == displayCheck_name select x).Count() > 0)
                    {
                        CheckBox displayCheck = Controls.Find(displayCheck_name, true)[0] as CheckBox;
                        chartShowData.ShowFlag = displayCheck.Checked;
                    }

                    if (!string.IsNullOrEmpty(mColorText))
                        chartShowData.LineColor = mColorText;

                    if ((from x in Controls.Find(yAxis_name, true) where x.Name == yAxis_name select x).Count() > 0)
                    {
                        ComboBoxW yAxisCombobox = Controls.Find(yAxis_name, true)[0] as ComboBoxW;
                        // Index 0 is the blank entry, so the first real axis (1) is forced in both
                        // the combo box and the data; keys 1 to 6 exist in yAxisPapameterDict.
                        if (yAxisCombobox.SelectedIndex < 1)
                        {
                            yAxisCombobox.SelectedIndex = 1;
                            chartShowData.YAxis = 1;
                        }
                        else
                        {
                            chartShowData.YAxis = yAxisCombobox.SelectedIndex;
                        }
                        // The line takes the axis's current range; with the defaults from
                        // funYAxisParameterInit that is 0 to 100.
                        chartShowData.MinNumber = yAxisPapameterDict[chartShowData.YAxis].MinValue;
                        chartShowData.MaxNumber = yAxisPapameterDict[chartShowData.YAxis].MaxValue;
                    }

                    if ((from x in Controls.Find(lineWidthTextBox_name, true) where x.Name == lineWidthTextBox_name select x).Count() > 0)
                    {
                        TextBox lineWidthTextBox = Controls.Find(lineWidthTextBox_name, true)[0] as TextBox;

                        // An empty width becomes 1 both on screen and in the data; text that is
                        // not a number makes int.Parse throw into the catch, after the fields
                        // above have already been written.
                        if (lineWidthTextBox.Text == "")
                        {
                            lineWidthTextBox.Text = "1";
                            chartShowData.LineWidth = 1;
                        }
                        else
                        {
                            chartShowData.LineWidth = int.Parse(lineWidthTextBox.Text);
                        }


                    }

                    // Writing back is not strictly needed for a reference type, but keeps the
                    // entry keyed to this panel.
                    ShowChartDictCopy[panelName] = chartShowData;
                }
                else
                {


                    ////创建曲线第一次生成
                    chartShowData = new ChartShowData();

                    // The first line chosen for a row starts visible and not flagged for clearing;
                    // ShowFlag is then overwritten by the row's check box if one is found.
                    chartShowData.IsClear = false;


                    string mPeroperty;
                    if (mComboBox.SelectedItem != null)
                        mPeroperty = (mComboBox.SelectedItem as ComboBoxParameter).ValueMember;
                    else
                        mPeroperty = string.Empty;

                    chartShowData.Property = mPeroperty;
                    string peroperty = mPeroperty;
                    string propertyComboox = mComboBox.Text;

                    string parameterHeaderStr = "";
                    string typeComboBoxText="";
                    if ((from x in Controls.Find(typeComboBox_name, true) where x.Name == typeComboBox_name select x).Count() > 0)
                    {
                        ComboBoxParameter mSelectNode = (Controls.Find(typeComboBox_name, true)[0] as ComboBoxW).SelectedItem as ComboBoxParameter;
                        parameterHeaderStr = mSelectNode.ParameterHeaderMember;

                        typeComboBoxText = mSelectNode.DisplayMember; 
                    }



                    //查找对应属性的值
                    ChartShowData currentShowData = ParamterAllDict[parameterHeaderStr + "/" + peroperty];

                    string propertyName = currentShowData.PropertyName;
                    string currSeriesName = typeComboBoxText + "/" + propertyComboox;


                    DefaultConfig defaultConfig = GetDefaultConfigDictValue(propertyName);
                    chartShowData.PropertyName = defaultConfig.ValueMemberStr;

                    chartShowData.Address = currentShowData.Address;
                    chartShowData.Type = currentShowData.Type;
                    chartShowData.ShowFlag = true;

                    chartShowData.name = panelName;
                    chartShowData.CurSeriesName = currSeriesName;
                    chartShowData.typeComboBoxText = typeComboBoxText;
                    chartShowData.propComboBoxText = propertyComboox;

                    if ((from x in Controls.Find(displayCheck_name, true) where x.Name == displayCheck_name select x).Count() > 0)
                    {
                        CheckBox displayCheck = Controls.Find(displayCheck_name, true)[0] as CheckBox;
                        chartShowData.ShowFlag = displayCheck.Checked;
                    }

                    if (!string.IsNullOrEmpty(mColorText))
                        chartShowData.LineColor = mColorText;

                    if ((from x in Controls.Find(yAxis_name, true) where x.Name == yAxis_name select x).Count() > 0)
                    {
                        ComboBoxW yAxisCombobox = Controls.Find(yAxis_name, true)[0] as ComboBoxW;
                        if (yAxisCombobox.SelectedIndex < 1)
                        {
                            yAxisCombobox.SelectedIndex = 1;
                            chartShowData.YAxis = 1;
                        }
                        else
                        {
                            chartShowData.YAxis = yAxisCombobox.SelectedIndex;
                        }
                        chartShowData.MinNumber = yAxisPapameterDict[chartShowData.YAxis].MinValue;
                        chartShowData.MaxNumber = yAxisPapameterDict[chartShowData.YAxis].MaxValue;
                    }

                    if ((from x in Controls.Find(lineWidthTextBox_name, true) where x.Name == lineWidthTextBox_name select x).Count() > 0)
                    {
                        TextBox lineWidthTextBox = Controls.Find(lineWidthTextBox_name, true)[0] as TextBox;

                        if (lineWidthTextBox.Text == "")
                        {
                            lineWidthTextBox.Text = "1";
                            chartShowData.LineWidth = 1;
                        }
                        else
                        {
                            chartShowData.LineWidth = int.Parse(lineWidthTextBox.Text);
                        }


                    }

                    // Add is reached only after ContainsKey returned false, so it cannot hit a
                    // duplicate key.
                    ShowChartDictCopy.Add(panelName, chartShowData);
                }



            }
            catch (Exception err)
            {
                LogUnit.Logs.LogInfo("显示曲线三级下拉列表事件-参数 错误！", err);
            }
        }

        /// <summary>
        /// 清空参数
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        private void subOtherItemClear(string rowIndex)
        {
            try
            {
                // Resets the row's display check box, Y-axis combo box and line-width text box;
                // the type, line and color controls are left as they are.
                string displayCheck_name = DISPLAYCHECKBOX + rowIndex;
                string yAxis_name = YCOMBOBOX + rowIndex;
                string lineWidthTextBox_name = LINEWIDTH + rowIndex;
                if ((from x in Controls.Find(displayCheck_name, true) where x.Name == displayCheck_name select x).Count() > 0)
                {
                    CheckBox displayCheck = Controls.Find(displayCheck_name, true)[0] as CheckBox;
                    displayCheck.Checked = false;
                }

                if ((from x in Controls.Find(yAxis_name, true) where x.Name == yAxis_name select x).Count() > 0)
                {
                    ComboBoxW yAxisCombobox = Controls.Find(yAxis_name, true)[0] as ComboBoxW;
                    // Index 0 is the blank axis entry, the same one comboBox_SelectedIndexChanged
                    // replaces with axis 1.
                    yAxisCombobox.SelectedIndex = 0;
                }

                if ((from x in Controls.Find(lineWidthTextBox_name, true) where x.Name == lineWidthTextBox_name select x).Count() > 0)
                {
                    
                    TextBox lineWidthTextBox = Controls.Find(lineWidthTextBox_name, true)[0] as TextBox;
                    lineWidthTextBox.Text = "";
                }

            }
            catch (Exception err)
            {
                LogUnit.Logs.LogInfo("清理该行其他设置项出错！", err);
            }
        }

        /// <summary>
        /// //参数设置中显示曲线纵坐标选择下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxYAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxW mComboBoxYAxis = sender as ComboBoxW;

                string panelName = mComboBoxYAxis.Parent.Name;

                bool mOK = ShowChartDictCopy.ContainsKey(panelName);
                if (!mOK)
                    return;
                ChartShowData chartShowData = ShowChartDictCopy[panelName];
                // The raw index is stored, so choosing the blank entry 0 records axis 0, which has
                // no key in yAxisPapameterDict.
                chartShowData.YAxis = mComboBoxYAxis.SelectedIndex;
            }
            catch (Exception err)
            {
                LogUnit.Logs.LogInfo("参数设置纵坐标选择下拉事件 错误！", err);
            }
        }

        /// <summary>
        /// 参数设置中线宽文本框文字改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lineWidthTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox textboxWidth = sender as TextBox;
                // An empty box is skipped without a message, which lets subOtherItemClear blank
                // it.
                if ((textboxWidth.Text == "") || (textboxWidth.Text == null)) return;
                string mWidthWord = textboxWidth.Text;
                //是否为正整数
                if (!PubMethodUnit.IsInteger(mWidthWord))
                {

                    LogUnit.Logs.LogInfo("plot line value: " +  mWidthWord);
                    string mwarn = LanguageUnit.GetLanguageErrorMessage("641");

                    LogUnit.Logs.LogInfo("plot line error: " + mwarn);
                    PubMethodUnit.ShowMessageBox(E_MessageBox.OK, mwarn);
                    return;
                }
                // A value outside the int range passes IsInteger only if that method allows it;
                // int.Parse would then throw into the catch.
                if (int.Parse(mWidthWord) < 0)
                {
                    string mwarn = LanguageUnit.GetLanguageErrorMessage("642");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.OK, mwarn);
                    return;
                }
                

                if (textboxWidth.Text != "")
                {
                    int mLineWidth = int.Parse(textboxWidth.Text);
                    string panelName = textboxWidth.Parent.Name;
                    bool mOK = ShowChartDictCopy.ContainsKey(panelName);
                    // A width typed before a line is chosen is not stored;
                    // comboBox_SelectedIndexChanged reads the box later.
                    if (!mOK) return;
                    ChartShowData chartShowData = ShowChartDictCopy[panelName];
                    chartShowData.LineWidth = mLineWidth;
                }
            }
            catch (Exception err)
            {
                LogUnit.Logs.LogInfo("参数设置线宽chang事件 错误！", err);
            }
        }

        /// <summary>
        /// 根据值属性获取默认配置值的字典
        /// </summary>
        /// <param name="parameterValue"></param>
        /// <returns></returns>
        private DefaultConfig GetDefaultConfigDictValue(string parameterValue)
        {
            DefaultConfig defaultConfig = null;
            try
            {
                // A missing key is turned into an exception on purpose so that the catch builds
                // the fallback entry.
                if (defaultConfigDict.ContainsKey(parameterValue))
                {
                    defaultConfig = defaultConfigDict[parameterValue];
                }
                else
                {
                    throw (new Exception("不存在"));

                }
                return defaultConfig;
            }
            catch (Exception)
            {
                // The fallback uses the parameter name as both display and value name, with
                // MinValue 1 and other fields at their defaults; any other exception from the
                // lookup also lands here.
                defaultConfig = new DefaultConfig();
                defaultConfig.DisplayMemberStr=parameterValue; //默认以参数名作为显示名
                defaultConfig.ValueMemberStr=parameterValue;
                defaultConfig.MinValue = 1;
                return defaultConfig;

            }
        }

        /// <summary>
        /// 纵坐标各参数初始化
        /// </summary>
        /// <returns></returns>
        private bool funYAxisParameterInit()
        {
            try
            {
                // Builds axes 1 to 6, so valid keys are 1 to 6 and never 0. Only axis 1 starts
                // visible, and each axis starts with range 0 to 100, location span 0 to 1, and
                // order equal to its number.
                for (int i = 1; i <= 6; i++)
                {
                    // The local shares the field's name; "this." below targets the dictionary
                    // field.
                    YAxisParameter yAxisPapameterDict = new YAxisParameter();
                    yAxisPapameterDict.IDInt = i;
                    yAxisPapameterDict.NameStr = yAxisName + i.ToString();
                    yAxisPapameterDict.DisplayNameStr = yAxisPapameterDict.NameStr;

                    if (i == 1) yAxisPapameterDict.DisplayCheckBool = true;
                    else yAxisPapameterDict.DisplayCheckBool = false;

                    yAxisPapameterDict.MaxValue = 100;
                    yAxisPapameterDict.MinValue = 0;
                    yAxisPapameterDict.StartLocation = 0;
                    yAxisPapameterDict.StopLocation = 1;
                    yAxisPapameterDict.OrderInt = i;

                    // Any exception from Add, such as on keys already present, is logged and makes
                    // the method return false.
                    this.yAxisPapameterDict.Add(i, yAxisPapameterDict);
                    
                }
                return true;
            }
            catch (Exception err)
            {
                LogUnit.Logs.LogInfo("纵坐标参数初始化错误！", err);
                return false;
            }
        }

        /// <summary>
        /// DateTime转换为双精度时间
        /// </summary>
        /// <param name="dtValue"></param>
        /// <returns></returns>
        private double funGetDoubleTime(DateTime dtValue)
        {
            try
            {
                // The result is the number of days since mDoublePlotBaseTime, with fractions: 36
                // hours after the base gives 1.5, and a time before the base gives a negative
                // value.
                TimeSpan timeSpan = dtValue - mDoublePlotBaseTime;
                double i = timeSpan.TotalDays;
                return i;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
