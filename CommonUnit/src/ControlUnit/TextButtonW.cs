/*
 * An owner-drawn button that paints one of four state images, or a border when no image is set,
 * with centred text on top. The mouse overrides set the hover and pressed flags and call
 * Invalidate, so OnPaint picks the image for the current state. The text comes from mText or from
 * a language table keyed by the control's lower-cased Name.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 带文字的图片按钮(普通、悬停、按下、禁用四种图片)
    /// </summary>
    public class TextButtonW : Control, InterfaceLanguageText
    {
        /// <summary>
        /// Kept apart from Control.Text, because OnPaint draws only this field.
        /// </summary>
        private string text = "";
        private bool hover = false;
        private bool pressed = false;

        public Image CommonImage { get; set; }

        public Image HoverImage { get; set; }

        public Image PressesImage { get; set; }

        public Image DisableImage { get; set; }

        /// <summary>
        /// 按钮文字
        /// </summary>
        public string mText
        {
            get { return text; }
            set
            {
                text = value;
                // Invalidate makes the new text appear at the next paint.
                this.Invalidate();
            }
        }

        public TextButtonW()
        {
            // SupportsTransparentBackColor must be set before BackColor is made Transparent on the
            // next line, because WinForms rejects a transparent back colour otherwise. Double
            // buffering and ResizeRedraw make each repaint cover the whole control without
            // flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }

        public void SetLanguageValue(Hashtable ht)
        {
            // When the key is missing, the current text is kept.
            if (ht != null && ht[this.Name.ToLower()] != null)
            {
                this.mText = (string)ht[this.Name.ToLower()];
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Precedence is disabled, then pressed, then hover, then common. Example: an enabled
            // button that is both hovered and pressed draws PressesImage.
            Image image = !this.Enabled ? DisableImage : (pressed ? PressesImage : (hover ? HoverImage : CommonImage));
            // A missing state image falls back to CommonImage. If CommonImage is also null, a
            // border is drawn instead.
            if (image == null)
            {
                image = CommonImage;
            }
            if (image != null)
            {
                e.Graphics.DrawImage(image, this.ClientRectangle);
            }
            else
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the client area.
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.Width - 1, this.Height - 1);
            }
            // The text is drawn over the image in every state. WordBreak wraps text that is longer
            // than the width.
            TextRenderer.DrawText(e.Graphics, text, this.Font, this.ClientRectangle, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            // Clearing pressed here means that leaving with the button held returns to the common
            // image.
            pressed = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnEnabledChanged(e);
        }
    }
}
