using System;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 通用按钮(聚焦、点击、失焦图片)
    /// </summary>
    public class CommonButtonW : ButtonW
    {
    }
}
