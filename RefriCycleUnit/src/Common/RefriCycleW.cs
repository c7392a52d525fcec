/*
 * Shows the values of the outdoor unit chosen in a drop-down, above an embedded RefriCycleInDoorW
 * that shows the indoor units. Labels are built from oduParams the same way as in the indoor
 * control. They are named after entity properties so ShowOutDoor can fill them by name with values
 * from GetValue. SetValues stores the outdoor list, rebuilds the drop-down when the unit count
 * changes, shows the selected unit and passes the indoor list down. Picking in the drop-down or
 * stepping with PicBoxClick both reach ShowOutDoor through SelectedIndexChanged. The auto-switch
 * call is forwarded to the indoor control.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace RefriCycleUnit.Common
{
    /// <summary>
    /// 冷媒循环图：室外机下拉框所选室外机的压力、温度、阀与压缩机状态，下方为室内机控件refriCycleInDoorW1。
    /// 本程序集不引用CommonUnit，数值由窗体通过SetValues传入(室外机、室内机实体列表)
    /// </summary>
    public class RefriCycleW : UserControl, InterfaceLanguageTextRefiCycle
    {
        /// <summary>
        /// 显示的室外机参数(实体属性名)，每个数组一列：压力与温度、吐出温度、阀、压缩机
        /// </summary>
        private static readonly string[][] oduParams = {
            new string[] { "HP", "LP", "TC", "TE", "OET", "CT", "T5", "T6", "T7" },
            new string[] { "T71", "T72", "T73", "EXV1", "EXV2", "ST1Sta" },
            new string[] { "SV1", "SV2", "SV3", "SV4", "SV5", "SV6", "SV7", "SV8" },
            new string[] { "CFT", "CF1", "CF2", "CF3", "Ele1", "Ele2", "Ele3", "CRANK1", "CRANK2" } };

        private ComboBox outdoorCB;
        private PictureBox picBox;
        private RefriCycleInDoorW refriCycleInDoorW1;

        /// <summary>
        /// Last list passed to SetValues. The drop-down's SelectedIndex is also the index into this
        /// list.
        /// </summary>
        private IList outDoors;
        //室外机下拉框文字：主机，从机
        private string[] oduSwitch = { "Header", "Follower" };

        public RefriCycleW()
        {
            outdoorCB = new ComboBox();
            outdoorCB.Name = "outdoorCB";
            outdoorCB.DropDownStyle = ComboBoxStyle.DropDownList;
            outdoorCB.SetBounds(10, 10, 150, 24);
            outdoorCB.SelectedIndexChanged += new EventHandler(outdoorCB_SelectedIndexChanged);
            this.Controls.Add(outdoorCB);

            picBox = new PictureBox();
            picBox.Name = "picBox";
            picBox.Image = global::RefriCycleUnit.Properties.Resources.ODUSelectDown;
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            picBox.BorderStyle = BorderStyle.FixedSingle;
            picBox.Cursor = Cursors.Hand;
            picBox.SetBounds(170, 8, 28, 28);
            picBox.Click += new EventHandler(picBox_Click);
            this.Controls.Add(picBox);

            for (int col = 0; col < oduParams.Length; col++)
            {
                for (int row = 0; row < oduParams[col].Length; row++)
                {
                    string name = oduParams[col][row];
                    Label caption = new Label();
                    caption.Name = name + "Lbl";
                    caption.Text = name;
                    // Same grid as the indoor control, shifted 10 pixels right: four columns 230
                    // pixels apart, with rows 24 pixels apart starting at y=50. The longest
                    // columns have 9 rows and end by y=264, above the indoor control at y=280.
                    caption.SetBounds(10 + col * 230, 50 + row * 24, 140, 22);
                    this.Controls.Add(caption);

                    Label value = new Label();
                    value.Name = name;
                    value.Text = "--";
                    value.BorderStyle = BorderStyle.FixedSingle;
                    value.SetBounds(150 + col * 230, 50 + row * 24, 70, 20);
                    this.Controls.Add(value);
                }
            }

            // 室内机控件放在最后：LanguageUnit处理到RefriCycleInDoorW后即返回，其后的控件不再翻译
            refriCycleInDoorW1 = new RefriCycleInDoorW();
            refriCycleInDoorW1.Name = "refriCycleInDoorW1";
            refriCycleInDoorW1.Tag = "refriCycleInDoorW1";
            refriCycleInDoorW1.SetBounds(10, 280, 900, 200);
            this.Controls.Add(refriCycleInDoorW1);

            this.Size = new Size(930, 490);
        }

        /// <summary>
        /// 传入最新一帧的室外机与室内机实体列表(已按单位转换)；室外机台数变化时重建下拉框
        /// </summary>
        public void SetValues(IList outDoorList, IList inDoorList)
        {
            outDoors = outDoorList;
            // The items are rebuilt only when the count differs, not on every frame.
            if (outdoorCB.Items.Count != outDoors.Count)
            {
                FillOutdoorCB();
            }
            // Without a rebuild the selection does not change, so this call is what puts the new
            // frame's values on screen.
            ShowOutDoor();
            refriCycleInDoorW1.SetValues(inDoorList);
        }

        /// <summary>
        /// 下拉框文字：第一台为主机，其余为从机加序号(与LanguageUnit的规则相同)
        /// </summary>
        private void FillOutdoorCB()
        {
            // Remembers the selection so a rebuild keeps the same unit if it still exists.
            // Otherwise the first unit is chosen.
            int index = outdoorCB.SelectedIndex;
            // Before any data arrives, the current item count is reused, so a language change only
            // relabels the existing items.
            int count = outDoors == null ? outdoorCB.Items.Count : outDoors.Count;
            outdoorCB.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                if (i == 0)
                    outdoorCB.Items.Add(oduSwitch[0]);
                else
                    outdoorCB.Items.Add(oduSwitch[1] + " " + (i + 1));
            }
            if (count > 0)
                outdoorCB.SelectedIndex = (index >= 0 && index < count) ? index : 0;
        }

        private void ShowOutDoor()
        {
            // Leaves the previous text when nothing is selected or the selection is past the end
            // of the list.
            if (outDoors == null || outdoorCB.SelectedIndex < 0 || outdoorCB.SelectedIndex >= outDoors.Count)
                return;
            object odu = outDoors[outdoorCB.SelectedIndex];
            foreach (string[] col in oduParams)
            {
                foreach (string name in col)
                {
                    this.Controls[name].Text = GetValue(odu, name);
                }
            }
        }

        /// <summary>
        /// 按属性名取实体的值，空值显示"--"
        /// </summary>
        internal static string GetValue(object entity, string name)
        {
            // The entity's type needs a public property with exactly this name. The value is read
            // through reflection.
            object value = entity.GetType().GetProperty(name).GetValue(entity, null);
            // Null becomes "--", the same placeholder the labels start with. Any other value is
            // shown through its ToString.
            return value == null ? "--" : value.ToString();
        }

        private void outdoorCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowOutDoor();
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            PicBoxClick();
        }

        public void SetLanguageValue(Hashtable ht)
        {
            foreach (string[] col in oduParams)
            {
                foreach (string name in col)
                {
                    if (ht.Contains(name.ToLower()))
                        this.Controls[name + "Lbl"].Text = (string)ht[name.ToLower()];
                }
            }
            if (ht.Contains("outdoorcb"))
            {
                // Split on commas: the first part labels the first unit, and the second part
                // prefixes the others.
                oduSwitch = ((string)ht["outdoorcb"]).Split(',');
                // Rebuilds the items with the new words and keeps the current selection.
                FillOutdoorCB();
            }
        }

        /// <summary>
        /// 切换到下一台室外机(最后一台之后回到主机)
        /// </summary>
        public void PicBoxClick()
        {
            if (outdoorCB.Items.Count > 0)
                outdoorCB.SelectedIndex = (outdoorCB.SelectedIndex + 1) % outdoorCB.Items.Count;
        }

        /// <summary>
        /// 室外机不自动切换，转给室内机控件
        /// </summary>
        public void autoSwitchWClick()
        {
            // Only the indoor control has a switch timer, so the call is passed down to it.
            refriCycleInDoorW1.autoSwitchWClick();
        }
    }
}
