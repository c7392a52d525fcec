/*
 * Draws one unit of the refrigerant diagram as a bold title above a monospaced list of "name:
 * value" entries, two per line. Subclasses supply only the property names. SetValues passes them
 * to ValueText, which reads each one from the entity by reflection. RHS_MS calls the same static
 * ValueText once for each MS.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RefriSystemUnit
{
    /// <summary>
    /// 冷媒系统图中一台机组的显示：标题加“参数: 值”列表(每行两项)。
    /// 各机型的室外机控件与MS控件由此派生，只是显示的参数不同
    /// </summary>
    public class RefriSysUnitW : UserControl
    {
        protected Label titleLbl;
        protected Label valueLbl;
        /// <summary>
        /// 显示的参数(实体属性名)
        /// </summary>
        protected string[] paramNames;

        public RefriSysUnitW(string[] names)
        {
            paramNames = names;
            titleLbl = new Label();
            titleLbl.Name = "titleLbl";
            titleLbl.Font = new Font(this.Font, FontStyle.Bold);
            titleLbl.BackColor = Color.LightSteelBlue;
            titleLbl.SetBounds(0, 0, 220, 22);
            valueLbl = new Label();
            valueLbl.Name = "valueLbl";
            // A monospaced font keeps the 16-character padded entries aligned as two columns.
            valueLbl.Font = new Font(FontFamily.GenericMonospace, 8F);
            valueLbl.SetBounds(0, 24, 220, 230);
            this.Controls.Add(titleLbl);
            this.Controls.Add(valueLbl);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Size = new Size(222, 256);
        }

        /// <summary>
        /// 显示一台机组的数值
        /// </summary>
        public void SetValues(object entity, string title)
        {
            titleLbl.Text = title;
            valueLbl.Text = ValueText(entity, paramNames);
        }

        /// <summary>
        /// 按属性名取实体的值，拼成“参数: 值”的文字，每行两项；空值显示"--"
        /// </summary>
        public static string ValueText(object entity, string[] names)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < names.Length; i++)
            {
                // Each name must match a public property on the entity's runtime type, and the
                // match is case-sensitive. Otherwise GetProperty returns null and the GetValue
                // call throws.
                object value = entity.GetType().GetProperty(names[i]).GetValue(entity, null);
                // PadRight(16) only pads and never truncates. "HP: 2.5" becomes 16 characters,
                // while a longer entry pushes the second column to the right.
                sb.Append((names[i] + ": " + (value == null ? "--" : value.ToString())).PadRight(16));
                // A line ends after each odd index and after the last name. With 25 names, index
                // 24 sits alone on the final line.
                if (i % 2 == 1 || i == names.Length - 1)
                    sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
