using System;

namespace PlotUnit.ControlUnit
{
    /// <summary>
    /// 曲线参数面板下拉框的项目(设备类型或参数)
    /// Serializable, because the lists are copied with PubMethodUnit.Clone for each row.
    /// </summary>
    [Serializable]
    public class ComboBoxParameter
    {
        //显示的文字
        public string DisplayMember { get; set; }

        //值：类型项为SYSTEM/ODU/IDU/MS，参数项为实体属性名
        public string ValueMember { get; set; }

        //所属设备的标识(类型项)，用于查找室外机参数列表及参数字典
        public string ParameterHeaderMember { get; set; }

        /// <summary>
        /// The combo box shows ToString, so the item shows its display text.
        /// </summary>
        public override string ToString()
        {
            return DisplayMember;
        }
    }
}
