/*
 * A Windows Forms button that is clipped to an ellipse on each paint and swaps its BackgroundImage
 * by mouse state: moving over it shows the focus image, leaving shows the blur image, and clicking
 * shows the click image. A click with a click image set clears statusFlag, which stops the hover
 * and leave swaps while the flag stays false. It also stores the button in
 * PubParameterUnit.LastButtonW, so a different button clicked earlier gets RestoreValue called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 自定义window风格按钮
    /// </summary>
    public class ButtonW : System.Windows.Forms.Button
    {
        //自定义属性，获得焦点时的动作
        private Image focusBackgroundImage;
        //自定义属性，失去焦点时的动作
        private Image blurBackgroundImage;
        //自定义属性，点击时的动作
        private Image clickBackgroundImage;
        //自定义属性，当前值记录状态
        private bool statusFlag = true;
        /// <summary>
        /// Container released in Dispose; it stays null unless InitializeComponent runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //聚焦属性
        public Image FocusBackgroundImage
        {
            get
            {
                return focusBackgroundImage;
            }
            set
            {
                focusBackgroundImage = value;
            }
        }
        //点击属性
        public Image ClickBackgroundImage
        {
            get
            {
                return clickBackgroundImage;
            }
            set
            {
                clickBackgroundImage = value;
            }
        }
        //失焦属性
        public Image BlurBackgroundImage
        {
            get
            {
                // Copies the current BackgroundImage into the field on each read. OnMouseLeave
                // checks the field, so the blur swap only happens after this property has been
                // read or set.
                return blurBackgroundImage = this.BackgroundImage;
            }
            set
            {
                blurBackgroundImage = this.BackgroundImage;
            }
        }
        //重绘按钮
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // Uses the inscribed ellipse, so a 100 by 40 button keeps only a 100 wide, 40 tall
            // oval, and mouse input outside it no longer reaches the control.
            gp.AddEllipse(0, 0, this.Width, this.Height);
            this.Region = new System.Drawing.Region(gp);
        }

        //点击触发动作
        protected override void OnClick(System.EventArgs e)
        {
            if (clickBackgroundImage != null)
            {
                // Holds the button on the click image by turning off the hover and leave swaps.
                statusFlag = false;
                this.BackgroundImage = clickBackgroundImage;
                //处理赋值问题
                if (PubParameterUnit.LastButtonW != null && PubParameterUnit.LastButtonW != this)
                {
                    PubParameterUnit.LastButtonW.RestoreValue();
                }
            }
            // Recorded even without a click image, so this button still gets RestoreValue when
            // another button with a click image is clicked later.
            PubParameterUnit.LastButtonW = this;
            base.OnClick(e);
        }

        //聚焦时动作
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs mevent)
        {
            if (focusBackgroundImage != null)
            {
                if (statusFlag)
                {
                    this.BackgroundImage = focusBackgroundImage;
                }
            }

            base.OnMouseMove(mevent);
        }

        //失去聚焦时动作
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (blurBackgroundImage != null)
            {
                if (statusFlag)
                {
                    this.BackgroundImage = blurBackgroundImage;
                }
            }
        }

        //还原问题
        public void RestoreValue()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
