namespace UI.Business
{
    /// <summary>
    /// 表格定位
    /// </summary>
    public class TableRC
    {
        /// <summary>
        /// 单元格行
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// 列
        /// </summary>
        public int Column { get; set; }
        /// <summary>
        /// 数据表格名
        /// </summary>
        public string dgvName { get; set; }
    }
}
