using System;

namespace CommonUnit.ControlUnit.Language
{
    /// <summary>
    /// 曲线Y轴的设置(ParameterSet/ChartDefaultConfig.xml)
    /// </summary>
    [Serializable]
    public class YAxisParameter
    {
        public int IDInt { get; set; }

        public string NameStr { get; set; }

        public string DisplayNameStr { get; set; }

        public bool DisplayCheckBool { get; set; }

        public double MaxValue { get; set; }

        public double MinValue { get; set; }

        public double StartLocation { get; set; }

        public double StopLocation { get; set; }

        public int OrderInt { get; set; }
    }
}
