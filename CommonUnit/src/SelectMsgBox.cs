/*
 * Builds a fixed-size, top-most dialog centred on the screen, with a centred message and an OK
 * button, plus a Cancel button when cancelText is not null. The caller reads the result from the
 * buttons' DialogResult values after showing it as a dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model.Enum;

namespace CommonUnit
{
    /// <summary>
    /// 提示窗体：消息与确定/取消按钮(取消文字为空时只有确定)
    /// </summary>
    public class SelectMsgBox : Form
    {
        public SelectMsgBox(E_MessageBox e_messageBox, string message, string okText, string cancelText)
        {
            this.Text = "";
            // The message kind is kept in Tag. Nothing in this form reads it.
            this.Tag = e_messageBox;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;
            this.ClientSize = new Size(360, 150);

            Label msgLabel = new Label();
            msgLabel.Name = "msgLabel";
            msgLabel.Text = message;
            msgLabel.TextAlign = ContentAlignment.MiddleCenter;
            msgLabel.SetBounds(12, 12, 336, 86);
            this.Controls.Add(msgLabel);

            Button okButton = new Button();
            okButton.Name = "okButton";
            okButton.Text = okText;
            okButton.DialogResult = DialogResult.OK;
            // A lone OK button is centred: (360 - 90) / 2 = 135. With Cancel, the pair sits at 80
            // and 190, 20 px apart. Only null leaves out Cancel.
            okButton.SetBounds(cancelText == null ? 135 : 80, 108, 90, 28);
            this.Controls.Add(okButton);
            this.AcceptButton = okButton;

            if (cancelText != null)
            {
                Button cancelButton = new Button();
                cancelButton.Name = "cancelButton";
                cancelButton.Text = cancelText;
                cancelButton.DialogResult = DialogResult.Cancel;
                cancelButton.SetBounds(190, 108, 90, 28);
                this.Controls.Add(cancelButton);
                // Esc maps to Cancel only when that button exists. Enter always maps to OK.
                this.CancelButton = cancelButton;
            }
        }
    }
}
