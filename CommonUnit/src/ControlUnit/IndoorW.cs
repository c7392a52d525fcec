/*
 * Builds an 80×70 bordered panel for an indoor unit, with a centred flat image button on top, a
 * bold label under it, and two labels side by side below that. The constructor picks the button's
 * normal image from the supplied ImageList by system mode and saves it. Each button click toggles
 * between that saved image and one taken from ClickBackgroundList at the same mode index. The
 * label text and colour properties write straight through to the child labels, and resizing the
 * panel re-centres the button horizontally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model.Enum;

namespace CommonUnit.ControlUnit
{
    public class IndoorW : Panel
    {
        /// <summary>
        /// Read by the click handler to pick the pressed image; changing it later does not refresh
        /// the normal image, which ShowBackground sets only from the constructor.
        /// </summary>
        public E_SystemModel IndoorModel { get; set; }
        private Button button;//按钮
        /// <summary>
        /// Used both for the button size at construction and for centring in OnSizeChanged.
        /// </summary>
        private int buttonWidth = 64;
        private int buttonHeight = 36;

        //标签
        private Label label1;
        private Label label2;
        private Label label3;
        private string label1_text = "label1";
        private string label2_text = "label2";
        private string label3_text = "label3";
        private Color label1_foreColor = Color.Black;
        private Color label2_foreColor = Color.Black;
        private Color label3_foreColor = Color.Black;


        /// <summary>
        /// Normal image saved by ShowBackground so that every second click can restore it.
        /// </summary>
        private Image buttonBackground;//按钮背景图片
        private Image clickBackgroundImage;//点击背景图片
        private ImageList buttonBackgroundList;//内机背景列表
        private ImageList clickBackgroundList;//内机背景点击列表

        public IndoorW(ImageList imageList, E_SystemModel systemModel)
        {
            button = new Button();
            this.Width = 80;
            this.Height = 70;
            label1 = new Label();
            label2 = new Label();

            label3 = new Label();
            IndoorModel = systemModel;
            buttonBackgroundList = imageList;

            this.BorderStyle = BorderStyle.FixedSingle;
            button.Width = buttonWidth;
            button.Height = buttonHeight;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            // Needs buttonBackgroundList assigned above, because ShowBackground reads the field;
            // with a null list it returns and the button shows no image.
            this.ShowBackground(systemModel);
            button.BackgroundImageLayout = ImageLayout.Center;
            // With the default sizes the offset is (80 - 64) / 2 = 8 pixels.
            int button_offset = (this.Width - buttonWidth) / 2;
            button.Location = new Point(button_offset, 0);
            button.Click += btnClick;

            //声明label
            label1.Text = label1_text;
            label1.Font = new Font(this.Font.FontFamily, 9, FontStyle.Bold);
            label1.AutoSize = true;
            label1.Padding = new Padding(0, 0, 0, 0);
            // One pixel below the 36-pixel button, so y = 37.
            label1.Location = new Point(5, button.Height + 1);

            // Reading Handle forces the panel's window handle to be created; the line is drawn
            // once, at y = 37 + 16 = 53, from x = 5 to x = 75.
            Graphics gra = Graphics.FromHwnd(this.Handle);
            PointF strat = new PointF(5, label1.Location.Y + 16);
            PointF end = new PointF(this.Width - 5, label1.Location.Y + 16);
            gra.DrawLine(Pens.Black, strat, end);



            label2.Text = label2_text;
            label2.Font = new Font(this.Font.FontFamily, 9);
            label2.AutoSize = true;
            label2.Padding = new Padding(0, 0, 0, 0);
            // Sits 18 pixels below label1, at y = 55, on the left side.
            label2.Location = new Point(5, label1.Location.Y + 18);

            label3.Text = label3_text;
            label3.Font = new Font(this.Font.FontFamily, 9);
            label3.AutoSize = false;
            label3.Padding = new Padding(0, 0, 0, 0);
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.Width = 80;
            label3.Height = 12;
            label3.TextAlign = ContentAlignment.MiddleRight;
            // With width 80 this gives x = 80 - 80 - 5 = -5, so the right-aligned text ends at x =
            // 75, 5 pixels from the panel's right edge and level with label2; the right anchor
            // keeps that gap when the panel is resized.
            label3.Location = new Point(this.Width - label3.Width - 5, label1.Location.Y + 18);


            this.Controls.Add(button);
            this.Controls.Add(label1);
            this.Controls.Add(label2);
            this.Controls.Add(label3);
        }



        /// <summary>
        /// True while the pressed image is showing; btnClick flips it on each click.
        /// </summary>
        public bool ClickFlag
        {
            get { return clickFlag; }
        }
        /// <summary>
        /// 按钮大小
        /// </summary>
        public int ButtonWidth { get => buttonWidth; set => buttonWidth = value; }
        /// <summary>
        /// Like ButtonWidth, the setter changes only the field: the button keeps its constructed
        /// size, but OnSizeChanged uses the new width when centring.
        /// </summary>
        public int ButtonHeight { get => buttonHeight; set => buttonHeight = value; }

        public string Label1_Text
        {
            // Keeps the backing field and the label's text in step; the other text and colour
            // properties follow the same pattern.
            get => label1_text; set
            {
                label1_text = value;
                label1.Text = label1_text;
            }
        }
        public string Label2_Text
        {
            get => label2_text; set
            {
                label2_text = value;
                label2.Text = label2_text;
            }
        }
        public string Label3_Text
        {
            get => label3_text; set
            {
                label3_text = value;
                label3.Text = label3_text;
            }
        }

        public Color Label1ForeColor
        {
            get { return label1_foreColor; }
            set
            {
                label1_foreColor = value;
                label1.ForeColor = label1_foreColor;
            }
        }
        public Color Label2ForeColor
        {
            get { return label2_foreColor; }
            set
            {
                label2_foreColor = value;
                label2.ForeColor = label2_foreColor;
            }
        }
        public Color Label3ForeColor
        {
            get => label3_foreColor; set
            {
                label3_foreColor = value;
                label3.ForeColor = label3_foreColor;
            }
        }

        /// <summary>
        /// 设置背景点击图片
        /// </summary>
        public Image ClickBackgroundImage { get => clickBackgroundImage; set => clickBackgroundImage = value; }
        /// <summary>
        /// 设置显示正常背景图片
        /// </summary>
        public ImageList ButtonBackgroundList { get => buttonBackgroundList; set => buttonBackgroundList = value; }
        /// <summary>
        /// Read at click time by ShowClickBackground, which takes images 0, 1, 2 or 4 according to
        /// the mode.
        /// </summary>
        public ImageList ClickBackgroundList { get => clickBackgroundList; set => clickBackgroundList = value; }




        /// <summary>
        /// Only the x offset is recomputed; a 120-pixel-wide panel, for example, puts the button at
        /// (120 - 64) / 2 = 28.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            int button_offset = (this.Width - buttonWidth) / 2;
            button.Location = new Point(button_offset, 0);
        }


        bool clickFlag = false;
        private void btnClick(object sender, EventArgs e)
        {
            // The first click shows the pressed image, the second restores the saved normal image,
            // and so on alternately.
            if (!clickFlag)
            {
                clickFlag = true;
                ShowClickBackground(IndoorModel);
            }
            else
            {
                clickFlag = false;
                button.BackgroundImage = buttonBackground;
            }
        }

        /// <summary>
        /// Maps Cool, Heat, Defrost and IndoorSingle to images 0, 1, 2 and 4; any other mode leaves
        /// image null, which clears both the button's background and the saved copy.
        /// </summary>
        private void ShowBackground(E_SystemModel indoorModel)
        {
            // Any exception, such as an index beyond the list's image count, is swallowed, and the
            // previous background stays in place.
            try
            {
                Image image = null;
                if (buttonBackgroundList == null) return;
                switch (indoorModel)
                {
                    case E_SystemModel.Cool:
                         image = buttonBackgroundList.Images[0];
                        break;
                    case E_SystemModel.Heat:
                         image = buttonBackgroundList.Images[1];
                        break;
                    case E_SystemModel.Defrost:
                        image = buttonBackgroundList.Images[2];
                        break;
                    case E_SystemModel.IndoorSingle:
                        image = buttonBackgroundList.Images[4];
                        break;
                    default:
                        break;
                }

                // Saved so that btnClick can go back to the normal image after a pressed one.
                buttonBackground = image;
                button.BackgroundImage = image;
                button.BackgroundImageLayout = ImageLayout.Center;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same mode-to-index mapping as ShowBackground but reads ClickBackgroundList, and
        /// it does not touch buttonBackground, so the next click can always return to the normal
        /// image.
        /// </summary>
        private void ShowClickBackground(E_SystemModel indoorModel)
        {
            try
            {
                Image image = null;
                if (buttonBackgroundList == null) return;
                switch (indoorModel)
                {
                    case E_SystemModel.Cool:
                        image = clickBackgroundList.Images[0];
                        break;
                    case E_SystemModel.Heat:
                        image = clickBackgroundList.Images[1];
                        break;
                    case E_SystemModel.Defrost:
                        image = clickBackgroundList.Images[2];
                        break;
                    case E_SystemModel.IndoorSingle:
                        image = clickBackgroundList.Images[4];
                        break;
                    default:
                        break;
                }

                button.BackgroundImage = image;
                button.BackgroundImageLayout = ImageLayout.Center;
            }
            catch (Exception)
            {
            }
        }

    }
}
