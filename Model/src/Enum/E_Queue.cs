/*
 * Selects either all queued data (0) or only the last item (1).
 */
using System;
using System.ComponentModel;

namespace Model.Enum
{
    /// <summary>
    /// 队列
    /// </summary>
    public enum E_Queue
    {
        [Description("全部数据")]
        ALL = 0,
        [Description("最后一条数据")]
        Last,
        /// <summary>
        /// Aliases: Queue equals ALL, and the three below equal Last.
        /// </summary>
        Queue = ALL,
        NewestData = Last,
        UIShow = Last,
        ePreftableData = Last
    }
}
