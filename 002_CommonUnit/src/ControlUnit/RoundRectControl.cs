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
        private string text = "";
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

        public string btnTXT
        {
            get { return text; }
            set
            {
                text = value;
                this.Invalidate();
            }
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
            TextRenderer.DrawText(e.Graphics, text, btnFont, textRect, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
