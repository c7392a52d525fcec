/*
 * Shows one indoor unit's values at a time, taken from a list passed to SetValues. Each property
 * name in iduParams gets a caption label and a value label. Value labels are named after the
 * property and captions get a "Lbl" suffix, so ShowInDoor and SetLanguageValue find them in
 * Controls by name and keep no references to them. The index field picks the unit on screen.
 * Clicks on the image and timer ticks both go through PicBoxClick, which advances index and wraps
 * to the start. autoSwitchWClick switches the timer and the button text together.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace RefriCycleUnit.Common
{
    /// <summary>
    /// 冷媒循环图的室内机部分：显示一台室内机的数值，PicBoxClick切换到下一台，
    /// autoSwitchW打开或关闭定时自动切换
    /// </summary>
    public class RefriCycleInDoorW : UserControl, InterfaceLanguageTextRefiCycle
    {
        /// <summary>
        /// 显示的室内机参数(实体属性名)，每个数组一列
        /// </summary>
        private static readonly string[][] iduParams = {
            new string[] { "ONOFF", "RunModel", "SetTemperature", "WSP", "FP" },
            new string[] { "T1", "T2", "T2A", "T2B", "EXV" } };

        //自动切换的间隔(毫秒)
        private const int AUTO_INTERVAL = 3000;

        private Label titleLbl;
        private PictureBox picBox;
        private Button autoSwitchW;
        private Timer autoTimer;

        private IList inDoors;
        /// <summary>
        /// Position in inDoors of the unit on screen. It is kept across SetValues calls, so the
        /// same unit stays on screen while the new list is still long enough.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Always matches autoTimer.Enabled, and chooses which autoText entry the button shows.
        /// </summary>
        private bool isAuto = false;
        /// <summary>
        /// Title prefix, which SetLanguageValue can replace. ShowInDoor appends the unit's Address
        /// to it.
        /// </summary>
        private string iduTitle = "IDU";
        //自动切换按钮文字：开始自动切换，停止自动切换
        private string[] autoText = { "AutoSwitch", "StopSwitch" };

        public RefriCycleInDoorW()
        {
            titleLbl = new Label();
            titleLbl.Name = "titleLbl";
            titleLbl.Text = iduTitle;
            titleLbl.Font = new Font(this.Font, FontStyle.Bold);
            titleLbl.SetBounds(0, 12, 150, 22);
            this.Controls.Add(titleLbl);

            picBox = new PictureBox();
            picBox.Name = "picBox";
            picBox.Image = global::RefriCycleUnit.Properties.Resources.IDUSelectDown;
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            picBox.BorderStyle = BorderStyle.FixedSingle;
            picBox.Cursor = Cursors.Hand;
            picBox.SetBounds(160, 8, 28, 28);
            picBox.Click += new EventHandler(picBox_Click);
            this.Controls.Add(picBox);

            autoSwitchW = new Button();
            autoSwitchW.Name = "autoSwitchW";
            autoSwitchW.Text = autoText[0];
            autoSwitchW.SetBounds(200, 8, 120, 28);
            autoSwitchW.Click += new EventHandler(autoSwitchW_Click);
            this.Controls.Add(autoSwitchW);

            // Each outer array is a column 230 pixels wide and each name is a row 24 pixels tall.
            // For example, T2A is column 1, row 2, so its caption sits at x=230, y=98 and its
            // value at x=370, y=98.
            for (int col = 0; col < iduParams.Length; col++)
            {
                for (int row = 0; row < iduParams[col].Length; row++)
                {
                    string name = iduParams[col][row];
                    Label caption = new Label();
                    // The suffix keeps caption names apart from value-label names, which must
                    // equal the property names because ShowInDoor looks them up by name.
                    caption.Name = name + "Lbl";
                    caption.Text = name;
                    caption.SetBounds(col * 230, 50 + row * 24, 140, 22);
                    this.Controls.Add(caption);

                    Label value = new Label();
                    value.Name = name;
                    value.Text = "--";
                    value.BorderStyle = BorderStyle.FixedSingle;
                    value.SetBounds(140 + col * 230, 50 + row * 24, 70, 20);
                    this.Controls.Add(value);
                }
            }

            // The timer starts disabled, and only autoSwitchWClick turns it on.
            autoTimer = new Timer();
            autoTimer.Interval = AUTO_INTERVAL;
            autoTimer.Tick += new EventHandler(autoTimer_Tick);
        }

        /// <summary>
        /// 传入最新一帧的室内机实体列表，显示当前序号的室内机
        /// </summary>
        public void SetValues(IList inDoorList)
        {
            // Only the reference is stored. Later PicBoxClick calls read whatever list was passed
            // last.
            inDoors = inDoorList;
            ShowInDoor();
        }

        private void ShowInDoor()
        {
            // With no list, or an empty one, the labels keep their previous text.
            if (inDoors == null || inDoors.Count == 0)
                return;
            // When a new list is shorter than the index, the view goes back to the first unit. For
            // example, index 3 with 2 units becomes 0.
            if (index >= inDoors.Count)
                index = 0;
            object idu = inDoors[index];
            // GetValue reads properties by reflection, so each entity's type needs an Address
            // property and a property for every name in iduParams.
            titleLbl.Text = iduTitle + " " + RefriCycleW.GetValue(idu, "Address");
            foreach (string[] col in iduParams)
            {
                foreach (string name in col)
                {
                    this.Controls[name].Text = RefriCycleW.GetValue(idu, name);
                }
            }
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            PicBoxClick();
        }

        private void autoSwitchW_Click(object sender, EventArgs e)
        {
            autoSwitchWClick();
        }

        /// <summary>
        /// Advances one unit every AUTO_INTERVAL milliseconds, the same as a click on the image.
        /// </summary>
        private void autoTimer_Tick(object sender, EventArgs e)
        {
            PicBoxClick();
        }

        public void SetLanguageValue(Hashtable ht)
        {
            foreach (string[] col in iduParams)
            {
                foreach (string name in col)
                {
                    // The table keys are the property names in lower case. Names without a key
                    // keep their current caption.
                    if (ht.Contains(name.ToLower()))
                        this.Controls[name + "Lbl"].Text = (string)ht[name.ToLower()];
                }
            }
            if (ht.Contains("idu"))
            {
                iduTitle = (string)ht["idu"];
                // Redraws so the new title prefix shows at once, as long as there is data to show.
                ShowInDoor();
            }
            if (ht.Contains("autoswitchw"))
            {
                // The value is split on commas into the start text and the stop text. The button
                // then shows the one that matches isAuto.
                autoText = ((string)ht["autoswitchw"]).Split(',');
                autoSwitchW.Text = isAuto ? autoText[1] : autoText[0];
            }
        }

        /// <summary>
        /// 切换到下一台室内机(最后一台之后回到第一台)
        /// </summary>
        public void PicBoxClick()
        {
            if (inDoors == null || inDoors.Count == 0)
                return;
            // Wraps to the first unit after the last one. For example, with 3 units, index 2
            // becomes 0.
            index = (index + 1) % inDoors.Count;
            ShowInDoor();
        }

        /// <summary>
        /// 打开或关闭自动切换室内机
        /// </summary>
        public void autoSwitchWClick()
        {
            isAuto = !isAuto;
            // Enabling starts the timer, so the first automatic switch comes a full interval after
            // the click.
            autoTimer.Enabled = isAuto;
            autoSwitchW.Text = isAuto ? autoText[1] : autoText[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is not in a components container, so it is disposed here explicitly.
                autoTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
