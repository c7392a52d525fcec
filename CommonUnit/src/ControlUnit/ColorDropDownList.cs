using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 颜色下拉框：项目为颜色名称(字符串)，Text/SelectedItem可直接交给ColorTranslator.FromHtml
    /// </summary>
    public class ColorDropDownList : ComboBox
    {
        /// <summary>
        /// 可选颜色(曲线参数面板的20行各取一种作为默认)
        /// </summary>
        public static readonly string[] ColorNames = new string[] {
            "Red", "Blue", "Green", "Orange", "Purple", "Brown", "Magenta", "DarkCyan", "Olive", "Navy",
            "Maroon", "Teal", "Black", "DeepPink", "DarkGreen", "SaddleBrown", "DarkViolet", "Crimson", "SteelBlue", "Goldenrod" };

        public ColorDropDownList()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.Items.AddRange(ColorNames);
        }

        //每项前画一个色块
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string name = this.Items[e.Index].ToString();
                Rectangle box = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 16, e.Bounds.Height - 4);
                using (Brush brush = new SolidBrush(Color.FromName(name)))
                    e.Graphics.FillRectangle(brush, box);
                TextRenderer.DrawText(e.Graphics, name, e.Font, new Point(box.Right + 4, e.Bounds.Top + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
