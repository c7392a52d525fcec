using System;

namespace CommonUnit.ControlUnit.Language
{
    /// <summary>
    /// 曲线参数的默认显示配置(Chart/ChartDefaultConfig.xml)
    /// </summary>
    [Serializable]
    public class DefaultConfig
    {
        public string DisplayMemberStr { get; set; }

        public string ValueMemberStr { get; set; }

        public double MaxValue { get; set; }

        public double MinValue { get; set; }
    }
}
