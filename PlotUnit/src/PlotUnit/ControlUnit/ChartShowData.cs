/*
 * Holds one display series' settings and latest value as plain serializable properties, with no
 * logic beyond defaults and a summary string. The range starts at 0 to 100, and the y axis and
 * line width both start at 1. No setter validates its input, so any ordering or range rules must
 * be enforced by callers.
 */
using System;

namespace PlotUnit.ControlUnit
{
    /// <summary>
    /// Serializable includes every field, including auto-property backing fields, in runtime
    /// serialization, so renaming or retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class ChartShowData
    {
        /// <summary>
        /// Nothing keeps _minNumber below _maxNumber, and setting MinNumber to 150 leaves an
        /// inverted range.
        /// </summary>
        private double _maxNumber = 100;
        private double _minNumber = 0;
        /// <summary>
        /// The YAxis and LineWidth setters accept any int, including zero and negative values.
        /// </summary>
        private int _yAxis = 1;
        //曲线的线型
        private int _lineWidth = 1;

        public ChartShowData() { }
        //设备地址
        public string name
        {
            get;
            set;
        }
        //曲线的颜色
        public string LineColor
        {
            get;
            set;
        }
        //属性
        public string Property
        {
            get;
            set;
        }
        //配置最大值
        public double MaxNumber
        {
            get {
                return _maxNumber;
            }
            set {
                _maxNumber = value;
            }
        }
        //配置最小值
        public double MinNumber
        {
            get
            {
                return _minNumber;
            }
            set {
                _minNumber = value;
            }
        }
        //配置y轴
        public int YAxis
        {
            get
            {
                return _yAxis;
            }
            set
            {
                _yAxis = value;
            }
        }
        //曲线的线型
        public int LineWidth
        {
            get
            {
                return _lineWidth;
            }
            set
            {
                _lineWidth = value;
            }
        }
        //是否显示   
        public bool ShowFlag
        {
            get;
            set;
        }
        /// <summary>
        /// 值
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// 显示值
        /// </summary>
        public string DisplayValue { get; set; }

        /// <summary>
        /// 是否清除
        /// </summary>
        public bool IsClear { get; set; }

        //属性名
        public string PropertyName { get; set; }
        //地址
        public string Address { get; set; }
        //类型
        public string Type { get; set; }
        //自动分层号
        public int FrameNo { get; set; }
        //时间
        public DateTime Date { get; set; }
        //历史数据
        public string HisSeriesName { get; set; }
        //实时数据
        public string CurSeriesName { get; set; }
        //类型
        public string typeComboBoxText { get; set; }
        public string propComboBoxText { get; set; }

        public int IsEnabled { get; set; }
        public override string ToString()
        {
            // Only four members are reported, and null strings concatenate as empty: a null name
            // with LineColor "Red", Property "P" and ShowFlag false gives
            // "name:,LineColor:Red,Property:P,ShowFlag:False".
            string s = "name:" + name + ",LineColor:" + LineColor + ",Property:" + Property + ",ShowFlag:" + ShowFlag.ToString();
            return s;
        }
    }
}
