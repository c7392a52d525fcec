using System;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 通用按钮(聚焦、点击、失焦图片)
    /// </summary>
    public class CommonButtonW : ButtonW
    {
        /// <summary>
        /// Up, Down and Enter are input keys, so a form with KeyPreview (LoadFrm, MainFrm) gets
        /// them in KeyDown instead of dialog navigation moving the focus or clicking this button.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Enter || base.IsInputKey(keyData);
        }
    }
}
