/*
 * A label docked to the top of its parent, 28 px high, left-aligned and bold at 11 pt in the
 * inherited font family. Its text is replaced from the language table by its lower-cased Name only
 * when that key exists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUnit.ControlUnit
{
    /// <summary>
    /// 视图标题栏
    /// </summary>
    public class TitleW : Label, InterfaceLanguageText
    {
        public TitleW()
        {
            this.Dock = DockStyle.Top;
            this.Height = 28;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.Font = new Font(this.Font.FontFamily, 11f, FontStyle.Bold);
        }

        public void SetLanguageValue(Hashtable ht)
        {
            if (ht != null && ht[this.Name.ToLower()] != null)
            {
                this.Text = (string)ht[this.Name.ToLower()];
            }
        }
    }
}
