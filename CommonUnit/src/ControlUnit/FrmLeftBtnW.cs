using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 主窗体左侧导航按钮：背景图由窗体按状态切换
    /// </summary>
    public class FrmLeftBtnW : Control
    {
        /// <summary>
        /// 其它视图选中时的图片
        /// </summary>
        public Image Btnbackimage { get; set; }

        /// <summary>
        /// 按下时的图片
        /// </summary>
        public Image Btndownimage { get; set; }

        /// <summary>
        /// 本视图选中时的图片
        /// </summary>
        public Image Btnfrontimage { get; set; }

        /// <summary>
        /// 鼠标离开时的图片
        /// </summary>
        public Image Btnleaveimage { get; set; }

        /// <summary>
        /// 鼠标悬停时的图片
        /// </summary>
        public Image Btnmoveimage { get; set; }

        public FrmLeftBtnW()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.Cursor = Cursors.Hand;
        }
    }
}
