using System;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 历史回放的播放/暂停按钮
    /// </summary>
    public class H_PlayBT : ButtonW
    {
    }
}
