using System;

namespace Model.Enum
{
    /// <summary>
    /// 送络状态【新风需排序】
    /// </summary>
    public enum E_SendMessage
    {
        /// <summary>
        /// 新建项目
        /// </summary>
        CREATE = 0,
        /// <summary>
        /// 插入室内机
        /// </summary>
        INSERT,
        /// <summary>
        /// 导入数据
        /// </summary>
        IMPORT,
        /// <summary>
        /// 保存数据
        /// </summary>
        SAVE,
        /// <summary>
        /// 退出
        /// </summary>
        EXIT = 9,
        ConnectionStr,
        Execute,
        pubSyncMessageIDMain7
    }
}
