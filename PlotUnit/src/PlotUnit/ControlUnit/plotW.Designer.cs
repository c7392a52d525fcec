using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using CommonUnit.LogUnit;
using Model.Entity;

namespace PlotUnit.ControlUnit
{
    partial class plotW
    {
        #region 参数面板行控件名前缀(行号接在后面，如 typeComboBox1 … typeComboBox20)
        private const string TYPECOMBOBOX = "typeComboBox";
        private const string LINECOMBOBOX = "lineComboBox";
        private const string YCOMBOBOX = "yComboBox";
        private const string COLORCOMBOBOX = "colorComboBox";
        private const string LINEWIDTH = "lineWidthTextBox";
        private const string DISPLAYCHECKBOX = "displayCheckBox";
        //每行控件所在面板的名称前缀：ShowChartDict以该面板名为键
        private const string PARAMETERROW = "parameterRow";
        #endregion

        #region 常量
        //2小时的X轴长度(X轴单位为天)
        private const double cXSpan2H = 2.0 / 24;
        //无数据("--")时描点的值
        public const double cErrorValue = -9999;
        #endregion

        #region 曲线数据
        //纵坐标名称前缀(Y轴Name = yAxisName + 1…6)
        private string yAxisName = "Y-Axis";
        private Iocomp.Instrumentation.Plotting.PlotYAxis CurrentYAxis;
        private Dictionary<int, YAxisParameter> yAxisPapameterDict = new Dictionary<int, YAxisParameter>();
        private Dictionary<int, YAxisParameter> yAxisPapameterEditDict = new Dictionary<int, YAxisParameter>();
        //已保存的曲线设置，键为参数面板行的面板名；画面每帧写入值后调用SetPointsData
        public Dictionary<string, ChartShowData> ShowChartDict = new Dictionary<string, ChartShowData>();
        private Dictionary<string, ChartShowData> ShowChartDictCopy = new Dictionary<string, ChartShowData>();
        //全部可选参数，键为 ParameterHeaderMember + "/" + 属性
        private Dictionary<string, ChartShowData> ParamterAllDict = new Dictionary<string, ChartShowData>();
        private Dictionary<string, DefaultConfig> defaultConfigDict = new Dictionary<string, DefaultConfig>();
        private List<ComboBoxParameter> comboBoxParameterSystemList = new List<ComboBoxParameter>();
        private List<ComboBoxParameter> comboBoxParameterIDUList = new List<ComboBoxParameter>();
        private List<ComboBoxParameter> comboBoxParameterMSList = new List<ComboBoxParameter>();
        //室外机参数列表，键为室外机的ParameterHeaderMember
        private Dictionary<string, List<ComboBoxParameter>> comboBoxParameterODULisDic = new Dictionary<string, List<ComboBoxParameter>>();
        private Dictionary<string, string> colorDefaultList = new Dictionary<string, string>();
        //曲线名 -> (帧编号 -> 显示值)
        private Dictionary<string, Dictionary<string, string>> XY_DisplayValueDic = new Dictionary<string, Dictionary<string, string>>();
        //帧编号 -> 时间
        private Dictionary<string, DateTime> X_DateTime = new Dictionary<string, DateTime>();
        //帧编号 -> X值
        private SortedList<long, double> slistFrameNoX = new SortedList<long, double>();
        private List<long> X_FrameNo = new List<long>();
        private List<string> delLine = new List<string>();
        private Hashtable dicCursorButton = new Hashtable();
        private Hashtable dicZoomButton = new Hashtable();
        private Hashtable dicGridHeader = new Hashtable();
        private Hashtable dicIDURunModel = new Hashtable();
        private Hashtable dicODURunModel = new Hashtable();
        #endregion

        #region 状态
        private double dblCurrentX;
        private double dblFirstX;
        private double dblLastX;
        private double dblXSpanAll;
        private double mdblCursorX2;
        private double xSpan = cXSpan2H;
        //0无游标 1单游标 2双游标
        private int mIntCursorType = 0;
        private int index_X;
        private long lngStartX;
        private int panelParOX;
        private int panelParOY;
        private int panelYAxisOX;
        private int panelYAxisOY;
        //X值 = 距此时间的天数
        private DateTime mDoublePlotBaseTime = new DateTime(2000, 1, 1);
        private bool _boolDoubleCursorOpen = false;
        private bool _boolSingleCursorOpen = false;
        private bool _boolLargeGraph = false;
        private bool _boolZoom = false;
        private bool _boolPlotMouseDown = false;
        private bool _boolUserHaveMove = false;
        private bool _boolFirstPoint = false;
        private bool _boolInitDataTable = false;
        private bool boolHistoryChartStart = false;
        private bool boolYAxisSetComboboxError = false;
        #endregion

        public plotW()
        {
            InitializeComponent();

            //纵坐标：默认值 -> plot初始化 -> 读取保存的设置(ParameterSet/ChartDefaultConfig.xml)
            funYAxisParameterInit();
            subPlotInit();
            importYAxisSetLoad();
            subInitCursor();
            subInitLocationSize();

            dicIDURunModel = PubParameterUnit.G_IDURunModeLoad ?? new Hashtable();
            dicODURunModel = PubParameterUnit.G_RunModeLoad ?? new Hashtable();
            try
            {
                //参数名 -> 数据列名(Chart/ChartDefaultConfig.xml)
                defaultConfigDict = LanguageUnit.GetChartDefaultResource("Chart");
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图默认配置读取错误！", ex);
            }
            subInitParameterList();
            subInitDataTable();
        }

        /// <summary>
        /// 生成参数面板的下拉列表：设备类型(系统/各室外机/各室内机/各MS)及各类型的参数
        /// </summary>
        private void subInitParameterList()
        {
            try
            {
                Dictionary<string, List<ConfigTree>> dicSystemAddress = PubParameterUnit.G_dicSystemAddress;
                PubChartLanguagePara.CreateCombParamTable(dicSystemAddress);
                subInitIDUParameter();

                //类型名称：系统,室外机,室内机,MS
                string[] typeNames = PubChartLanguagePara.G_GraphsChartList_StrArray;
                List<ComboBoxParameter> typeList = new List<ComboBoxParameter>();
                //第0项为空项
                typeList.Add(new ComboBoxParameter() { DisplayMember = "", ValueMember = "", ParameterHeaderMember = "" });
                string[] types = new string[] { "SYSTEM", "ODU", "IDU", "MS" };
                for (int t = 0; t < types.Length; t++)
                {
                    string typeName = t < typeNames.Length ? typeNames[t] : types[t];
                    foreach (ConfigTree ct in dicSystemAddress[types[t]])
                    {
                        ComboBoxParameter cpc = new ComboBoxParameter();
                        cpc.ValueMember = types[t];
                        cpc.ParameterHeaderMember = types[t] + ct.address;
                        cpc.DisplayMember = types[t] == "SYSTEM" ? typeName : typeName + ct.address;
                        typeList.Add(cpc);

                        List<ComboBoxParameter> paraList;
                        if (types[t] == "SYSTEM") paraList = comboBoxParameterSystemList;
                        else if (types[t] == "IDU") paraList = comboBoxParameterIDUList;
                        else if (types[t] == "MS") paraList = comboBoxParameterMSList;
                        else
                        {
                            paraList = new List<ComboBoxParameter>();
                            DataTable oduTable = funODUParameterSelect(ct.HPint.ToString());
                            foreach (DataRow row in oduTable.Rows)
                                paraList.Add(new ComboBoxParameter() { DisplayMember = row["show_par"].ToString(), ValueMember = row["entity_par"].ToString() });
                            comboBoxParameterODULisDic[cpc.ParameterHeaderMember] = paraList;
                        }
                        foreach (ComboBoxParameter para in paraList)
                        {
                            ChartShowData showData = new ChartShowData();
                            showData.PropertyName = para.ValueMember;
                            showData.Address = ct.address.ToString();
                            showData.Type = types[t];
                            ParamterAllDict[cpc.ParameterHeaderMember + "/" + para.ValueMember] = showData;
                        }
                    }
                }

                for (int i = 1; i <= 20; i++)
                {
                    ComboBoxW typeCombobox = (ComboBoxW)this.Controls.Find(TYPECOMBOBOX + i, true)[0];
                    typeCombobox.Items.Clear();
                    typeCombobox.Items.AddRange(typeList.ToArray());
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图参数列表初始化错误！", ex);
            }
        }

        /// <summary>
        /// 多语言：ht为语言文件中本控件(plotw)的项目表。
        /// 键为控件名的设置控件文字；cursorbutton_/zoombutton_/gridheader_开头的设置按钮文字、提示及数据表头。
        /// </summary>
        public void SetLanguageValue(Hashtable ht)
        {
            if (ht == null) return;
            try
            {
                foreach (DictionaryEntry de in ht)
                {
                    string key = de.Key.ToString();
                    string text = de.Value as string;
                    if (text == null) continue;
                    if (key.StartsWith("cursorbutton_"))
                        dicCursorButton[key.Substring(13)] = text;
                    else if (key.StartsWith("zoombutton_"))
                        dicZoomButton[key.Substring(11)] = text;
                    else if (key.StartsWith("gridheader_"))
                        dicGridHeader[key.Substring(11)] = text;
                    else
                    {
                        foreach (Control control in this.Controls.Find(key, true))
                        {
                            if (control is TextButtonW)
                                ((TextButtonW)control).mText = text;
                            else
                                control.Text = text;
                        }
                        foreach (ToolStripItem item in yAxisMenu.Items.Find(key, true))
                            item.Text = text;
                    }
                }
                singleCursorTBW.mText = dicCursorButton[_boolSingleCursorOpen ? "0" : "1"].ToString();
                doubleCursorTBW.mText = dicCursorButton[_boolDoubleCursorOpen ? "0" : "2"].ToString();
                toolTip1.SetToolTip(zoomMoveTBW, dicZoomButton[_boolZoom ? "1" : "0"].ToString());
                subInitDataTable();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("曲线图多语言设置错误！", ex);
            }
        }

        /// <summary>
        /// 参数面板的一行：类型、参数、纵坐标、颜色、线宽、显示
        /// </summary>
        private Panel funCreateParameterRow(int i)
        {
            Panel row = new Panel();
            ComboBoxW typeComboBox = new ComboBoxW();
            ComboBoxW lineComboBox = new ComboBoxW();
            ComboBoxW yComboBox = new ComboBoxW();
            ColorDropDownList colorComboBox = new ColorDropDownList();
            TextBox lineWidthTextBox = new TextBox();
            CheckBox displayCheckBox = new CheckBox();

            typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeComboBox.Location = new Point(4, 2);
            typeComboBox.Name = TYPECOMBOBOX + i;
            typeComboBox.RowIndex = i.ToString();
            typeComboBox.Size = new Size(150, 21);
            typeComboBox.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);

            lineComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            lineComboBox.Location = new Point(160, 2);
            lineComboBox.Name = LINECOMBOBOX + i;
            lineComboBox.RowIndex = i.ToString();
            lineComboBox.Size = new Size(200, 21);
            lineComboBox.ToolTipShow = true;
            lineComboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);

            yComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            yComboBox.Location = new Point(366, 2);
            yComboBox.Name = YCOMBOBOX + i;
            yComboBox.RowIndex = i.ToString();
            yComboBox.Size = new Size(100, 21);
            yComboBox.Items.Add("");
            for (int k = 1; k <= 6; k++) yComboBox.Items.Add(yAxisName + k);
            yComboBox.SelectedIndexChanged += new EventHandler(this.comboBoxYAxis_SelectedIndexChanged);

            colorComboBox.Location = new Point(472, 2);
            colorComboBox.Name = COLORCOMBOBOX + i;
            colorComboBox.Size = new Size(110, 21);
            colorComboBox.SelectedIndex = (i - 1) % ColorDropDownList.ColorNames.Length;
            colorComboBox.SelectedIndexChanged += new EventHandler(this.colorDropDownList_SelectedIndexChanged);

            lineWidthTextBox.Location = new Point(588, 2);
            lineWidthTextBox.Name = LINEWIDTH + i;
            lineWidthTextBox.Size = new Size(40, 21);
            lineWidthTextBox.TextChanged += new EventHandler(this.lineWidthTextBox_TextChanged);

            displayCheckBox.Location = new Point(640, 4);
            displayCheckBox.Name = DISPLAYCHECKBOX + i;
            displayCheckBox.Size = new Size(20, 20);
            displayCheckBox.CheckedChanged += new EventHandler(this.displayCheckBox_CheckedChanged);

            row.Controls.Add(typeComboBox);
            row.Controls.Add(lineComboBox);
            row.Controls.Add(yComboBox);
            row.Controls.Add(colorComboBox);
            row.Controls.Add(lineWidthTextBox);
            row.Controls.Add(displayCheckBox);
            row.Location = new Point(0, 24 + (i - 1) * 28);
            row.Name = PARAMETERROW + i;
            row.Size = new Size(680, 28);
            return row;
        }

        private static void subSetButtonImage(TextButtonW button, Image normal, Image hover, Image press)
        {
            button.BackgroundImage = normal;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.CommonImage = normal;
            button.DisableImage = normal;
            button.HoverImage = hover;
            button.PressesImage = press;
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelToolLeft = new System.Windows.Forms.Panel();
            this.singleCursorTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.doubleCursorTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.calculateTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.zoomMoveTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.resumeTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.newGraphTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.largeGraphTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.importSetTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.exportSetTBW = new CommonUnit.ControlUnit.TextButtonW();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelPlot = new System.Windows.Forms.Panel();
            this.plot1 = new Iocomp.Instrumentation.Plotting.Plot();
            this.panelData = new System.Windows.Forms.Panel();
            this.dgvValue = new System.Windows.Forms.DataGridView();
            this.plotCursor1 = new Iocomp.Instrumentation.Plotting.PlotDataCursorMultiple();
            this.plotCursor2 = new Iocomp.Instrumentation.Plotting.PlotDataCursorMultiple();
            this.plotCursorCurrent = new Iocomp.Instrumentation.Plotting.PlotDataCursorMultiple();
            this.selectPanel = new System.Windows.Forms.Panel();
            this.panelParTitle = new System.Windows.Forms.Panel();
            this.lblParTitle = new System.Windows.Forms.Label();
            this.parameterPanel = new System.Windows.Forms.Panel();
            this.lblParType = new System.Windows.Forms.Label();
            this.lblParName = new System.Windows.Forms.Label();
            this.lblParYAxis = new System.Windows.Forms.Label();
            this.lblParColor = new System.Windows.Forms.Label();
            this.lblParWidth = new System.Windows.Forms.Label();
            this.lblParShow = new System.Windows.Forms.Label();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.panelYAxisSet = new System.Windows.Forms.Panel();
            this.panelYAxisTitle = new System.Windows.Forms.Panel();
            this.lblYAxisTitle = new System.Windows.Forms.Label();
            this.cmbwYAxisSetName = new CommonUnit.ControlUnit.ComboBoxW();
            this.lblYAxisSetName = new System.Windows.Forms.Label();
            this.txtYAxisSetName = new System.Windows.Forms.TextBox();
            this.chkDisplyCheck = new System.Windows.Forms.CheckBox();
            this.lblYAxisSetMaxValue = new System.Windows.Forms.Label();
            this.txtYAxisSetMaxValue = new System.Windows.Forms.TextBox();
            this.lblYAxisSetMinValue = new System.Windows.Forms.Label();
            this.txtYAxisSetMinValue = new System.Windows.Forms.TextBox();
            this.lblYAxisSetDockStart = new System.Windows.Forms.Label();
            this.txtYAxisSetDockStart = new System.Windows.Forms.TextBox();
            this.lblYAxisSetDockEnd = new System.Windows.Forms.Label();
            this.txtYAxisSetDockEnd = new System.Windows.Forms.TextBox();
            this.btnYAxisSetSave = new System.Windows.Forms.Button();
            this.btnYAxisSetCancel = new System.Windows.Forms.Button();
            this.yAxisMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuYAxisEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisHide = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameCol = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameCol1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameCol2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameCol3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameCol4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameCol5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameCol6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuYAxisSameColCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTitle.SuspendLayout();
            this.panelToolLeft.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelPlot.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValue)).BeginInit();
            this.selectPanel.SuspendLayout();
            this.panelParTitle.SuspendLayout();
            this.parameterPanel.SuspendLayout();
            this.panelYAxisSet.SuspendLayout();
            this.panelYAxisTitle.SuspendLayout();
            this.yAxisMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(900, 22);
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseMove);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(6, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Chart";
            // 
            // panelToolLeft
            // 
            this.panelToolLeft.Controls.Add(this.singleCursorTBW);
            this.panelToolLeft.Controls.Add(this.doubleCursorTBW);
            this.panelToolLeft.Controls.Add(this.calculateTBW);
            this.panelToolLeft.Controls.Add(this.zoomMoveTBW);
            this.panelToolLeft.Controls.Add(this.resumeTBW);
            this.panelToolLeft.Controls.Add(this.newGraphTBW);
            this.panelToolLeft.Controls.Add(this.largeGraphTBW);
            this.panelToolLeft.Controls.Add(this.importSetTBW);
            this.panelToolLeft.Controls.Add(this.exportSetTBW);
            this.panelToolLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolLeft.Name = "panelToolLeft";
            this.panelToolLeft.Size = new System.Drawing.Size(900, 32);
            this.panelToolLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.panelToolLeft_Paint);
            // 
            // singleCursorTBW
            // 
            this.singleCursorTBW.Location = new System.Drawing.Point(4, 3);
            this.singleCursorTBW.mText = "Single cursor";
            this.singleCursorTBW.Name = "singleCursorTBW";
            this.singleCursorTBW.Size = new System.Drawing.Size(96, 26);
            subSetButtonImage(this.singleCursorTBW, PlotUnit.Properties.Resources.curve_single_normal, PlotUnit.Properties.Resources.curve_single_hover, PlotUnit.Properties.Resources.curve_single_press);
            this.singleCursorTBW.Click += new System.EventHandler(this.singleCursorTBW_Click);
            // 
            // doubleCursorTBW
            // 
            this.doubleCursorTBW.Location = new System.Drawing.Point(104, 3);
            this.doubleCursorTBW.mText = "Double cursor";
            this.doubleCursorTBW.Name = "doubleCursorTBW";
            this.doubleCursorTBW.Size = new System.Drawing.Size(96, 26);
            subSetButtonImage(this.doubleCursorTBW, PlotUnit.Properties.Resources.curve_double_normal, PlotUnit.Properties.Resources.curve_double_hover, PlotUnit.Properties.Resources.curve_double_press);
            this.doubleCursorTBW.Click += new System.EventHandler(this.doubleCursorTBW_Click);
            // 
            // calculateTBW
            // 
            this.calculateTBW.Location = new System.Drawing.Point(204, 3);
            this.calculateTBW.mText = "Calculate";
            this.calculateTBW.Name = "calculateTBW";
            this.calculateTBW.Size = new System.Drawing.Size(80, 26);
            subSetButtonImage(this.calculateTBW, PlotUnit.Properties.Resources.curve_count_normal, PlotUnit.Properties.Resources.curve_count_hover, PlotUnit.Properties.Resources.curve_count_press);
            this.calculateTBW.Click += new System.EventHandler(this.calculateTBW_Click);
            // 
            // zoomMoveTBW (缩放/移动切换按钮)
            // 
            this.zoomMoveTBW.Location = new System.Drawing.Point(288, 3);
            this.zoomMoveTBW.mText = "Zoom";
            this.zoomMoveTBW.Name = "zoomMoveTBW";
            this.zoomMoveTBW.Size = new System.Drawing.Size(70, 26);
            subSetButtonImage(this.zoomMoveTBW, PlotUnit.Properties.Resources.curve_zoom_normal, PlotUnit.Properties.Resources.curve_zoom_hover, PlotUnit.Properties.Resources.curve_zoom_press);
            this.toolTip1.SetToolTip(this.zoomMoveTBW, "Zoom box");
            this.zoomMoveTBW.Click += new System.EventHandler(this.zoomSelectTBW_Click);
            // 
            // resumeTBW
            // 
            this.resumeTBW.Location = new System.Drawing.Point(362, 3);
            this.resumeTBW.mText = "Resume";
            this.resumeTBW.Name = "resumeTBW";
            this.resumeTBW.Size = new System.Drawing.Size(70, 26);
            subSetButtonImage(this.resumeTBW, PlotUnit.Properties.Resources.curve_return_normal, PlotUnit.Properties.Resources.curve_return_hover, PlotUnit.Properties.Resources.curve_return_press);
            this.resumeTBW.Click += new System.EventHandler(this.resumeTBW_Click);
            // 
            // newGraphTBW
            // 
            this.newGraphTBW.Location = new System.Drawing.Point(436, 3);
            this.newGraphTBW.mText = "2 hours";
            this.newGraphTBW.Name = "newGraphTBW";
            this.newGraphTBW.Size = new System.Drawing.Size(70, 26);
            this.newGraphTBW.Click += new System.EventHandler(this.newGraphTBW_Click);
            // 
            // largeGraphTBW
            // 
            this.largeGraphTBW.Location = new System.Drawing.Point(510, 3);
            this.largeGraphTBW.mText = "All";
            this.largeGraphTBW.Name = "largeGraphTBW";
            this.largeGraphTBW.Size = new System.Drawing.Size(70, 26);
            this.largeGraphTBW.Click += new System.EventHandler(this.largeGraphTBW_Click);
            // 
            // importSetTBW
            // 
            this.importSetTBW.Location = new System.Drawing.Point(584, 3);
            this.importSetTBW.mText = "Import";
            this.importSetTBW.Name = "importSetTBW";
            this.importSetTBW.Size = new System.Drawing.Size(70, 26);
            subSetButtonImage(this.importSetTBW, PlotUnit.Properties.Resources.curve_export_import_normal, PlotUnit.Properties.Resources.curve_export_import_hover, PlotUnit.Properties.Resources.curve_export_import_press);
            this.importSetTBW.Click += new System.EventHandler(this.importSetTBW_Click);
            // 
            // exportSetTBW
            // 
            this.exportSetTBW.Location = new System.Drawing.Point(658, 3);
            this.exportSetTBW.mText = "Export";
            this.exportSetTBW.Name = "exportSetTBW";
            this.exportSetTBW.Size = new System.Drawing.Size(70, 26);
            subSetButtonImage(this.exportSetTBW, PlotUnit.Properties.Resources.curve_export_import_normal, PlotUnit.Properties.Resources.curve_export_import_hover, PlotUnit.Properties.Resources.curve_export_import_press);
            this.exportSetTBW.Click += new System.EventHandler(this.exportSetTBW_Click);
            // 
            // panelMain：左边曲线，右边数值表
            // 
            this.panelMain.Controls.Add(this.panelData);
            this.panelMain.Controls.Add(this.panelPlot);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(900, 546);
            // 
            // panelPlot
            // 
            this.panelPlot.Controls.Add(this.plot1);
            this.panelPlot.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPlot.Name = "panelPlot";
            this.panelPlot.Size = new System.Drawing.Size(600, 546);
            // 
            // plot1
            // 
            this.plot1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plot1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.plot1.Location = new System.Drawing.Point(16, 16);
            this.plot1.Name = "plot1";
            this.plot1.Size = new System.Drawing.Size(568, 514);
            this.plot1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plot1_MouseDown);
            this.plot1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plot1_MouseMove);
            this.plot1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plot1_MouseUp);
            this.plot1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.plot1XAxes_MouseWheel);
            // 
            // plotCursor1 / plotCursor2 / plotCursorCurrent (subInitCursor加入plot1)
            // 
            this.plotCursor1.Name = "plotCursor1";
            this.plotCursor1.Visible = false;
            this.plotCursor2.Name = "plotCursor2";
            this.plotCursor2.Visible = false;
            this.plotCursorCurrent.Name = "plotCursorCurrent";
            this.plotCursorCurrent.Visible = false;
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.dgvValue);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(300, 546);
            // 
            // dgvValue(第0行为表头)
            // 
            this.dgvValue.AllowUserToAddRows = false;
            this.dgvValue.AllowUserToDeleteRows = false;
            this.dgvValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvValue.BackgroundColor = System.Drawing.Color.White;
            this.dgvValue.ColumnHeadersVisible = false;
            this.dgvValue.Location = new System.Drawing.Point(16, 30);
            this.dgvValue.Name = "dgvValue";
            this.dgvValue.ReadOnly = true;
            this.dgvValue.RowHeadersVisible = false;
            this.dgvValue.Size = new System.Drawing.Size(268, 486);
            this.dgvValue.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvValue_ColumnWidthChanged);
            this.dgvValue.DoubleClick += new System.EventHandler(this.dgvValue_DoubleClick);
            // 
            // selectPanel：参数选择面板(双击曲线打开)
            // 
            this.selectPanel.BackColor = System.Drawing.Color.White;
            this.selectPanel.Controls.Add(this.parameterPanel);
            this.selectPanel.Controls.Add(this.panelParTitle);
            this.selectPanel.Controls.Add(this.SaveBtn);
            this.selectPanel.Controls.Add(this.CancelBtn);
            this.selectPanel.Name = "selectPanel";
            this.selectPanel.Size = new System.Drawing.Size(720, 420);
            this.selectPanel.Visible = false;
            this.selectPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.selectPanel_Paint);
            // 
            // panelParTitle
            // 
            this.panelParTitle.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelParTitle.Controls.Add(this.lblParTitle);
            this.panelParTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParTitle.Name = "panelParTitle";
            this.panelParTitle.Size = new System.Drawing.Size(720, 24);
            this.panelParTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelParTitle_MouseDown);
            this.panelParTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelParTitle_MouseMove);
            // 
            // lblParTitle
            // 
            this.lblParTitle.AutoSize = true;
            this.lblParTitle.ForeColor = System.Drawing.Color.White;
            this.lblParTitle.Location = new System.Drawing.Point(6, 5);
            this.lblParTitle.Name = "lblParTitle";
            this.lblParTitle.Text = "Parameters";
            // 
            // parameterPanel：表头及20行参数
            // 
            this.parameterPanel.AutoScroll = true;
            this.parameterPanel.Controls.Add(this.lblParType);
            this.parameterPanel.Controls.Add(this.lblParName);
            this.parameterPanel.Controls.Add(this.lblParYAxis);
            this.parameterPanel.Controls.Add(this.lblParColor);
            this.parameterPanel.Controls.Add(this.lblParWidth);
            this.parameterPanel.Controls.Add(this.lblParShow);
            for (int i = 1; i <= 20; i++)
                this.parameterPanel.Controls.Add(funCreateParameterRow(i));
            this.parameterPanel.Location = new System.Drawing.Point(8, 30);
            this.parameterPanel.Name = "parameterPanel";
            this.parameterPanel.Size = new System.Drawing.Size(704, 344);
            this.parameterPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.parameterPanel_Paint);
            // 
            // lblParType … lblParShow
            // 
            this.lblParType.Location = new System.Drawing.Point(4, 4);
            this.lblParType.Name = "lblParType";
            this.lblParType.Size = new System.Drawing.Size(150, 18);
            this.lblParType.Text = "Unit";
            this.lblParName.Location = new System.Drawing.Point(160, 4);
            this.lblParName.Name = "lblParName";
            this.lblParName.Size = new System.Drawing.Size(200, 18);
            this.lblParName.Text = "Parameter";
            this.lblParYAxis.Location = new System.Drawing.Point(366, 4);
            this.lblParYAxis.Name = "lblParYAxis";
            this.lblParYAxis.Size = new System.Drawing.Size(100, 18);
            this.lblParYAxis.Text = "Y axis";
            this.lblParColor.Location = new System.Drawing.Point(472, 4);
            this.lblParColor.Name = "lblParColor";
            this.lblParColor.Size = new System.Drawing.Size(110, 18);
            this.lblParColor.Text = "Colour";
            this.lblParWidth.Location = new System.Drawing.Point(588, 4);
            this.lblParWidth.Name = "lblParWidth";
            this.lblParWidth.Size = new System.Drawing.Size(50, 18);
            this.lblParWidth.Text = "Width";
            this.lblParShow.Location = new System.Drawing.Point(636, 4);
            this.lblParShow.Name = "lblParShow";
            this.lblParShow.Size = new System.Drawing.Size(44, 18);
            this.lblParShow.Text = "Show";
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(520, 384);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(90, 26);
            this.SaveBtn.Text = "Save";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(620, 384);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(90, 26);
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // panelYAxisSet：纵坐标设定面板(纵坐标右键菜单“编辑”打开)
            // 
            this.panelYAxisSet.BackColor = System.Drawing.Color.White;
            this.panelYAxisSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelYAxisSet.Controls.Add(this.panelYAxisTitle);
            this.panelYAxisSet.Controls.Add(this.cmbwYAxisSetName);
            this.panelYAxisSet.Controls.Add(this.lblYAxisSetName);
            this.panelYAxisSet.Controls.Add(this.txtYAxisSetName);
            this.panelYAxisSet.Controls.Add(this.chkDisplyCheck);
            this.panelYAxisSet.Controls.Add(this.lblYAxisSetMaxValue);
            this.panelYAxisSet.Controls.Add(this.txtYAxisSetMaxValue);
            this.panelYAxisSet.Controls.Add(this.lblYAxisSetMinValue);
            this.panelYAxisSet.Controls.Add(this.txtYAxisSetMinValue);
            this.panelYAxisSet.Controls.Add(this.lblYAxisSetDockStart);
            this.panelYAxisSet.Controls.Add(this.txtYAxisSetDockStart);
            this.panelYAxisSet.Controls.Add(this.lblYAxisSetDockEnd);
            this.panelYAxisSet.Controls.Add(this.txtYAxisSetDockEnd);
            this.panelYAxisSet.Controls.Add(this.btnYAxisSetSave);
            this.panelYAxisSet.Controls.Add(this.btnYAxisSetCancel);
            this.panelYAxisSet.Name = "panelYAxisSet";
            this.panelYAxisSet.Size = new System.Drawing.Size(300, 250);
            this.panelYAxisSet.Visible = false;
            // 
            // panelYAxisTitle
            // 
            this.panelYAxisTitle.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelYAxisTitle.Controls.Add(this.lblYAxisTitle);
            this.panelYAxisTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelYAxisTitle.Name = "panelYAxisTitle";
            this.panelYAxisTitle.Size = new System.Drawing.Size(298, 24);
            this.panelYAxisTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelYAxisTitle_MouseDown);
            this.panelYAxisTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelYAxisTitle_MouseMove);
            // 
            // lblYAxisTitle
            // 
            this.lblYAxisTitle.AutoSize = true;
            this.lblYAxisTitle.ForeColor = System.Drawing.Color.White;
            this.lblYAxisTitle.Location = new System.Drawing.Point(6, 5);
            this.lblYAxisTitle.Name = "lblYAxisTitle";
            this.lblYAxisTitle.Text = "Y axis settings";
            // 
            // cmbwYAxisSetName
            // 
            this.cmbwYAxisSetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbwYAxisSetName.Location = new System.Drawing.Point(12, 32);
            this.cmbwYAxisSetName.Name = "cmbwYAxisSetName";
            this.cmbwYAxisSetName.Size = new System.Drawing.Size(180, 21);
            this.cmbwYAxisSetName.SelectedIndexChanged += new System.EventHandler(this.cmbwYAxisSetName_SelectedIndexChanged);
            // 
            // chkDisplyCheck
            // 
            this.chkDisplyCheck.Location = new System.Drawing.Point(200, 32);
            this.chkDisplyCheck.Name = "chkDisplyCheck";
            this.chkDisplyCheck.Size = new System.Drawing.Size(90, 21);
            this.chkDisplyCheck.Text = "Show";
            // 
            // lblYAxisSetName / txtYAxisSetName
            // 
            this.lblYAxisSetName.Location = new System.Drawing.Point(12, 64);
            this.lblYAxisSetName.Name = "lblYAxisSetName";
            this.lblYAxisSetName.Size = new System.Drawing.Size(110, 18);
            this.lblYAxisSetName.Text = "Name";
            this.txtYAxisSetName.Location = new System.Drawing.Point(128, 62);
            this.txtYAxisSetName.Name = "txtYAxisSetName";
            this.txtYAxisSetName.Size = new System.Drawing.Size(160, 21);
            // 
            // lblYAxisSetMaxValue / txtYAxisSetMaxValue
            // 
            this.lblYAxisSetMaxValue.Location = new System.Drawing.Point(12, 92);
            this.lblYAxisSetMaxValue.Name = "lblYAxisSetMaxValue";
            this.lblYAxisSetMaxValue.Size = new System.Drawing.Size(110, 18);
            this.lblYAxisSetMaxValue.Text = "Maximum";
            this.txtYAxisSetMaxValue.Location = new System.Drawing.Point(128, 90);
            this.txtYAxisSetMaxValue.Name = "txtYAxisSetMaxValue";
            this.txtYAxisSetMaxValue.Size = new System.Drawing.Size(160, 21);
            this.txtYAxisSetMaxValue.TextChanged += new System.EventHandler(this.txtYAxisSetValue_TextChanged);
            // 
            // lblYAxisSetMinValue / txtYAxisSetMinValue
            // 
            this.lblYAxisSetMinValue.Location = new System.Drawing.Point(12, 120);
            this.lblYAxisSetMinValue.Name = "lblYAxisSetMinValue";
            this.lblYAxisSetMinValue.Size = new System.Drawing.Size(110, 18);
            this.lblYAxisSetMinValue.Text = "Minimum";
            this.txtYAxisSetMinValue.Location = new System.Drawing.Point(128, 118);
            this.txtYAxisSetMinValue.Name = "txtYAxisSetMinValue";
            this.txtYAxisSetMinValue.Size = new System.Drawing.Size(160, 21);
            this.txtYAxisSetMinValue.TextChanged += new System.EventHandler(this.txtYAxisSetValue_TextChanged);
            // 
            // lblYAxisSetDockStart / txtYAxisSetDockStart
            // 
            this.lblYAxisSetDockStart.Location = new System.Drawing.Point(12, 148);
            this.lblYAxisSetDockStart.Name = "lblYAxisSetDockStart";
            this.lblYAxisSetDockStart.Size = new System.Drawing.Size(110, 18);
            this.lblYAxisSetDockStart.Text = "Start (0-1)";
            this.txtYAxisSetDockStart.Location = new System.Drawing.Point(128, 146);
            this.txtYAxisSetDockStart.Name = "txtYAxisSetDockStart";
            this.txtYAxisSetDockStart.Size = new System.Drawing.Size(160, 21);
            this.txtYAxisSetDockStart.TextChanged += new System.EventHandler(this.txtYAxisSetDock_TextChanged);
            // 
            // lblYAxisSetDockEnd / txtYAxisSetDockEnd
            // 
            this.lblYAxisSetDockEnd.Location = new System.Drawing.Point(12, 176);
            this.lblYAxisSetDockEnd.Name = "lblYAxisSetDockEnd";
            this.lblYAxisSetDockEnd.Size = new System.Drawing.Size(110, 18);
            this.lblYAxisSetDockEnd.Text = "End (0-1)";
            this.txtYAxisSetDockEnd.Location = new System.Drawing.Point(128, 174);
            this.txtYAxisSetDockEnd.Name = "txtYAxisSetDockEnd";
            this.txtYAxisSetDockEnd.Size = new System.Drawing.Size(160, 21);
            this.txtYAxisSetDockEnd.TextChanged += new System.EventHandler(this.txtYAxisSetDock_TextChanged);
            // 
            // btnYAxisSetSave
            // 
            this.btnYAxisSetSave.Location = new System.Drawing.Point(108, 212);
            this.btnYAxisSetSave.Name = "btnYAxisSetSave";
            this.btnYAxisSetSave.Size = new System.Drawing.Size(86, 26);
            this.btnYAxisSetSave.Text = "Save";
            this.btnYAxisSetSave.Click += new System.EventHandler(this.btnYAxisSetSave_Click);
            // 
            // btnYAxisSetCancel
            // 
            this.btnYAxisSetCancel.Location = new System.Drawing.Point(202, 212);
            this.btnYAxisSetCancel.Name = "btnYAxisSetCancel";
            this.btnYAxisSetCancel.Size = new System.Drawing.Size(86, 26);
            this.btnYAxisSetCancel.Text = "Cancel";
            this.btnYAxisSetCancel.Click += new System.EventHandler(this.btnYAxisSetCancel_Click);
            // 
            // yAxisMenu：纵坐标右键菜单
            // 
            this.yAxisMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuYAxisEdit,
            this.menuYAxisHide,
            this.menuYAxisSameCol,
            this.menuYAxisSameColCancel});
            this.yAxisMenu.Name = "yAxisMenu";
            this.menuYAxisEdit.Name = "menuYAxisEdit";
            this.menuYAxisEdit.Text = "Edit";
            this.menuYAxisEdit.Click += new System.EventHandler(this.menuYAxisEdit_Click);
            this.menuYAxisHide.Name = "menuYAxisHide";
            this.menuYAxisHide.Text = "Hide";
            this.menuYAxisHide.Click += new System.EventHandler(this.menuYAxisHide_Click);
            this.menuYAxisSameCol.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuYAxisSameCol1,
            this.menuYAxisSameCol2,
            this.menuYAxisSameCol3,
            this.menuYAxisSameCol4,
            this.menuYAxisSameCol5,
            this.menuYAxisSameCol6});
            this.menuYAxisSameCol.Name = "menuYAxisSameCol";
            this.menuYAxisSameCol.Text = "Same column as";
            this.menuYAxisSameCol1.Name = "menuYAxisSameCol1";
            this.menuYAxisSameCol1.Tag = "1";
            this.menuYAxisSameCol1.Click += new System.EventHandler(this.menuYAxisSameColSub_Click);
            this.menuYAxisSameCol2.Name = "menuYAxisSameCol2";
            this.menuYAxisSameCol2.Tag = "2";
            this.menuYAxisSameCol2.Click += new System.EventHandler(this.menuYAxisSameColSub_Click);
            this.menuYAxisSameCol3.Name = "menuYAxisSameCol3";
            this.menuYAxisSameCol3.Tag = "3";
            this.menuYAxisSameCol3.Click += new System.EventHandler(this.menuYAxisSameColSub_Click);
            this.menuYAxisSameCol4.Name = "menuYAxisSameCol4";
            this.menuYAxisSameCol4.Tag = "4";
            this.menuYAxisSameCol4.Click += new System.EventHandler(this.menuYAxisSameColSub_Click);
            this.menuYAxisSameCol5.Name = "menuYAxisSameCol5";
            this.menuYAxisSameCol5.Tag = "5";
            this.menuYAxisSameCol5.Click += new System.EventHandler(this.menuYAxisSameColSub_Click);
            this.menuYAxisSameCol6.Name = "menuYAxisSameCol6";
            this.menuYAxisSameCol6.Tag = "6";
            this.menuYAxisSameCol6.Click += new System.EventHandler(this.menuYAxisSameColSub_Click);
            this.menuYAxisSameColCancel.Name = "menuYAxisSameColCancel";
            this.menuYAxisSameColCancel.Text = "Own column";
            this.menuYAxisSameColCancel.Click += new System.EventHandler(this.menuYAxisSameColCancel_Click);
            // 
            // dicCursorButton / dicZoomButton / dicGridHeader 的默认文字(SetLanguageValue覆盖)
            // 
            this.dicCursorButton["0"] = "Cursor off";
            this.dicCursorButton["1"] = "Single cursor";
            this.dicCursorButton["2"] = "Double cursor";
            this.dicZoomButton["0"] = "Zoom box";
            this.dicZoomButton["1"] = "Move";
            this.dicGridHeader["color"] = "Colour";
            this.dicGridHeader["name"] = "Name";
            this.dicGridHeader["y"] = "Value";
            this.dicGridHeader["time"] = "Time";
            this.dicGridHeader["y1"] = "Value 1";
            this.dicGridHeader["time1"] = "Time 1";
            this.dicGridHeader["y2"] = "Value 2";
            this.dicGridHeader["time2"] = "Time 2";
            this.dicGridHeader["max"] = "Max";
            this.dicGridHeader["min"] = "Min";
            this.dicGridHeader["avg"] = "Average";
            // 
            // plotW
            // 
            this.Controls.Add(this.panelYAxisSet);
            this.Controls.Add(this.selectPanel);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelToolLeft);
            this.Controls.Add(this.panelTitle);
            this.Name = "plotW";
            this.Size = new System.Drawing.Size(900, 600);
            this.SizeChanged += new System.EventHandler(this.ChartW_SizeChanged);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelToolLeft.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelPlot.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValue)).EndInit();
            this.selectPanel.ResumeLayout(false);
            this.panelParTitle.ResumeLayout(false);
            this.panelParTitle.PerformLayout();
            this.parameterPanel.ResumeLayout(false);
            this.panelYAxisSet.ResumeLayout(false);
            this.panelYAxisSet.PerformLayout();
            this.panelYAxisTitle.ResumeLayout(false);
            this.panelYAxisTitle.PerformLayout();
            this.yAxisMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelToolLeft;
        private CommonUnit.ControlUnit.TextButtonW singleCursorTBW;
        private CommonUnit.ControlUnit.TextButtonW doubleCursorTBW;
        private CommonUnit.ControlUnit.TextButtonW calculateTBW;
        private CommonUnit.ControlUnit.TextButtonW zoomMoveTBW;
        private CommonUnit.ControlUnit.TextButtonW resumeTBW;
        private CommonUnit.ControlUnit.TextButtonW newGraphTBW;
        private CommonUnit.ControlUnit.TextButtonW largeGraphTBW;
        private CommonUnit.ControlUnit.TextButtonW importSetTBW;
        private CommonUnit.ControlUnit.TextButtonW exportSetTBW;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelPlot;
        private Iocomp.Instrumentation.Plotting.Plot plot1;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.DataGridView dgvValue;
        private Iocomp.Instrumentation.Plotting.PlotDataCursorMultiple plotCursor1;
        private Iocomp.Instrumentation.Plotting.PlotDataCursorMultiple plotCursor2;
        private Iocomp.Instrumentation.Plotting.PlotDataCursorMultiple plotCursorCurrent;
        private System.Windows.Forms.Panel selectPanel;
        private System.Windows.Forms.Panel panelParTitle;
        private System.Windows.Forms.Label lblParTitle;
        private System.Windows.Forms.Panel parameterPanel;
        private System.Windows.Forms.Label lblParType;
        private System.Windows.Forms.Label lblParName;
        private System.Windows.Forms.Label lblParYAxis;
        private System.Windows.Forms.Label lblParColor;
        private System.Windows.Forms.Label lblParWidth;
        private System.Windows.Forms.Label lblParShow;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Panel panelYAxisSet;
        private System.Windows.Forms.Panel panelYAxisTitle;
        private System.Windows.Forms.Label lblYAxisTitle;
        private CommonUnit.ControlUnit.ComboBoxW cmbwYAxisSetName;
        private System.Windows.Forms.Label lblYAxisSetName;
        private System.Windows.Forms.TextBox txtYAxisSetName;
        private System.Windows.Forms.CheckBox chkDisplyCheck;
        private System.Windows.Forms.Label lblYAxisSetMaxValue;
        private System.Windows.Forms.TextBox txtYAxisSetMaxValue;
        private System.Windows.Forms.Label lblYAxisSetMinValue;
        private System.Windows.Forms.TextBox txtYAxisSetMinValue;
        private System.Windows.Forms.Label lblYAxisSetDockStart;
        private System.Windows.Forms.TextBox txtYAxisSetDockStart;
        private System.Windows.Forms.Label lblYAxisSetDockEnd;
        private System.Windows.Forms.TextBox txtYAxisSetDockEnd;
        private System.Windows.Forms.Button btnYAxisSetSave;
        private System.Windows.Forms.Button btnYAxisSetCancel;
        private System.Windows.Forms.ContextMenuStrip yAxisMenu;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisEdit;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisHide;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameCol;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameCol1;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameCol2;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameCol3;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameCol4;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameCol5;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameCol6;
        private System.Windows.Forms.ToolStripMenuItem menuYAxisSameColCancel;
    }
}
