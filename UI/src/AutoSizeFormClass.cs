using System;

namespace UI
{
    /// <summary>
    /// 窗体缩放辅助类
    /// </summary>
    public class AutoSizeFormClass
    {
    }
}
