using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 圆角按钮：左侧图标，右侧文字
    /// </summary>
    public class RoundRectControl : Control
    {
        private Image image;
        private Font font;

        public Image btnImage
        {
            get { return image; }
            set
            {
                image = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 按钮文字，与Text为同一属性
        /// </summary>
        public string btnTXT
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public Font btnFont
        {
            get { return font ?? this.Font; }
            set
            {
                font = value;
                this.Invalidate();
            }
        }

        public RoundRectControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.Cursor = Cursors.Hand;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = 8;
            if (image != null)
            {
                e.Graphics.DrawImage(image, left, (this.Height - image.Height) / 2, image.Width, image.Height);
                left += image.Width + 8;
            }
            Rectangle textRect = new Rectangle(left, 0, Math.Max(0, this.Width - left), this.Height);
            TextRenderer.DrawText(e.Graphics, this.Text, btnFont, textRect, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
