/*
 * Drives the history main form's navigation buttons, search box, drop-down lists, play bar and
 * window frame. Each of the six navigation buttons swaps its BackgroundImage between its own
 * leave, move, down, front and back images, and has a pressed flag. MouseDown sets that flag on a
 * left press, MouseUp clears it, and MouseMove uses it to choose the hover image or the pressed
 * image. MouseLeave reads the shared "chart play" flags in PubParameterUnit and G_CurMdiChildName
 * to decide the image. Labels and panels toggle the two combo boxes, and label text changes set
 * boolSearchUpdate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using CommonUnit;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;


namespace UI
{
    public partial class MainFrmHis : System.Windows.Forms.Form
    {
        /// <summary>
        /// Picks the image shown once the pointer leaves. If H_isSysStaChartPlay is false, the
        /// button gets its leave image. If it is true but another MDI child is active, it gets its
        /// back image. If "H_SystemStatusFrm" is the active child, every other button whose play
        /// flag is set is reset to its back image, and this button keeps its pressed image or gets
        /// its front image.
        /// </summary>
        private void SysStaBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if ((PubParameterUnit.H_isSysStaChartPlay))
            {
                if ((PubParameterUnit.G_CurMdiChildName.Equals("H_SystemStatusFrm")))
                {
                    if ((PubParameterUnit.H_isRefSysChartPlay)) this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefCycChartPlay)) this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isGraphsChartPlay)) this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isListChartPlay)) this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isCodeChartPlay)) this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnbackimage;
                    // The pressed image stays if the button still shows it, so leaving the button
                    // mid-press keeps the down look; any other image becomes the front image.
                    if (this.SysStaBtn.BackgroundImage == this.SysStaBtn.Btndownimage)
                    {
                        this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btndownimage;
                    }
                    else
                    {
                        this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnfrontimage;
                    }
                }
                else
                {
                    this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnbackimage;
                }
            }
            else
            {
                this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnleaveimage;
            }
        }

        /// <summary>
        /// Only a left press changes the image and sets the flag, so right or middle presses leave
        /// the hover and pressed state alone.
        /// </summary>
        private void SysStaBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btndownimage;
                SysStaBtnMouseDown = true;
            }
        }

        /// <summary>
        /// MouseMove fires repeatedly while the pointer is over the button or the button holds
        /// capture. While the pressed flag is set, the down image is re-applied on each move
        /// instead of the hover image.
        /// </summary>
        private void SysStaBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!SysStaBtnMouseDown)
            {
                this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnmoveimage;
            }
            else
            {
                this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btndownimage;
            }
        }

        /// <summary>
        /// Only the flag is cleared here; the image changes on the next MouseMove (hover image) or
        /// MouseLeave. If the flag were never cleared, every later move would keep showing the down
        /// image.
        /// </summary>
        private void SysStaBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                SysStaBtnMouseDown = false;
            }
        }

        /// <summary>
        /// Same three-way choice as SysStaBtn_MouseLeave, keyed on H_isRefSysChartPlay and the
        /// active child "H_RefriSystemFrm".
        /// </summary>
        private void RefriSysBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if ((PubParameterUnit.H_isRefSysChartPlay))
            {
                if ((PubParameterUnit.G_CurMdiChildName.Equals("H_RefriSystemFrm")))
                {
                    if ((PubParameterUnit.H_isSysStaChartPlay)) this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefCycChartPlay)) this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isGraphsChartPlay)) this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isListChartPlay)) this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isCodeChartPlay)) this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnbackimage;
                    // Unlike the system-status button, this one always gets its front image when
                    // its form is active, even if it was showing the pressed image.
                    this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnfrontimage;
                }
                else
                {
                    this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnbackimage;
                }
            }
            else
            {
                this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnleaveimage;
            }
        }

        /// <summary>
        /// Left press only: show the pressed image and set the flag that RefriSysBtn_MouseMove
        /// reads.
        /// </summary>
        private void RefriSysBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btndownimage;
                RefriSysBtnMouseDown = true;
            }
        }

        /// <summary>
        /// The flag decides between hover and pressed images on every move.
        /// </summary>
        private void RefriSysBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!RefriSysBtnMouseDown)
            {
                this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnmoveimage;
            }
            else
            {
                this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btndownimage;
            }
        }

        /// <summary>
        /// Clears the pressed flag; the image is left for the next move or leave event to update.
        /// </summary>
        private void RefriSysBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                RefriSysBtnMouseDown = false;
            }
        }

        /// <summary>
        /// Same pattern, keyed on H_isRefCycChartPlay and the active child "H_RefriCycleFrm". The
        /// other five buttons are reset to their back images only when their own play flags are
        /// set.
        /// </summary>
        private void RefriCycleBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if ((PubParameterUnit.H_isRefCycChartPlay))
            {
                if ((PubParameterUnit.G_CurMdiChildName.Equals("H_RefriCycleFrm")))
                {
                    if ((PubParameterUnit.H_isSysStaChartPlay)) this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefSysChartPlay)) this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isGraphsChartPlay)) this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isListChartPlay)) this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isCodeChartPlay)) this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnbackimage;
                    this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnfrontimage;
                }
                else
                {
                    this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnbackimage;
                }
            }
            else
            {
                this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnleaveimage;
            }
        }

        /// <summary>
        /// Left press only: pressed image plus RefriCycleBtnMouseDown flag.
        /// </summary>
        private void RefriCycleBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btndownimage;
                RefriCycleBtnMouseDown = true;
            }
        }

        /// <summary>
        /// Pressed flag set means the down image; otherwise the hover image.
        /// </summary>
        private void RefriCycleBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!RefriCycleBtnMouseDown)
            {
                this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnmoveimage;
            }
            else
            {
                this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btndownimage;
            }
        }

        /// <summary>
        /// Releasing the left button clears the flag without changing the image.
        /// </summary>
        private void RefriCycleBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                RefriCycleBtnMouseDown = false;
            }
        }

        /// <summary>
        /// Same pattern, keyed on H_isGraphsChartPlay and the active child "H_GraphsChartFrm".
        /// </summary>
        private void GraphsChartBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if ((PubParameterUnit.H_isGraphsChartPlay))
            {
                if ((PubParameterUnit.G_CurMdiChildName.Equals("H_GraphsChartFrm")))
                {
                    if ((PubParameterUnit.H_isSysStaChartPlay))  this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefSysChartPlay))  this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefCycChartPlay))  this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isListChartPlay))  this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isCodeChartPlay))  this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnbackimage;
                    this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnfrontimage;
                }
                else
                {
                    this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnbackimage;
                }
            }
            else
            {
                this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnleaveimage;
            }
        }

        /// <summary>
        /// Left press only: pressed image plus GraphsChartBtnMouseDown flag.
        /// </summary>
        private void GraphsChartBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btndownimage;
                GraphsChartBtnMouseDown = true;
            }
        }

        /// <summary>
        /// Hover or pressed image, chosen by GraphsChartBtnMouseDown.
        /// </summary>
        private void GraphsChartBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!GraphsChartBtnMouseDown)
            {
                this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnmoveimage;
            }
            else
            {
                this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btndownimage;
            }
        }

        /// <summary>
        /// Clears GraphsChartBtnMouseDown on left release only.
        /// </summary>
        private void GraphsChartBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                GraphsChartBtnMouseDown = false;
            }
        }

        /// <summary>
        /// Same pattern, keyed on H_isListChartPlay and the active child "H_ListDataFrm".
        /// </summary>
        private void ListDataBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if ((PubParameterUnit.H_isListChartPlay))
            {
                if ((PubParameterUnit.G_CurMdiChildName.Equals("H_ListDataFrm")))
                {
                    if ((PubParameterUnit.H_isSysStaChartPlay))  this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefSysChartPlay))  this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefCycChartPlay))  this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isGraphsChartPlay))  this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isCodeChartPlay))  this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnbackimage;
                    this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnfrontimage;
                }
                else
                {
                    this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnbackimage;
                }
            }
            else
            {
                this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnleaveimage;
            }
        }

        /// <summary>
        /// Left press only: pressed image plus ListDataBtnMouseDown flag.
        /// </summary>
        private void ListDataBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btndownimage;
                ListDataBtnMouseDown = true;
            }
        }

        /// <summary>
        /// Hover or pressed image, chosen by ListDataBtnMouseDown.
        /// </summary>
        private void ListDataBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!ListDataBtnMouseDown)
            {
                this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnmoveimage;
            }
            else
            {
                this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btndownimage;
            }
        }

        /// <summary>
        /// Clears ListDataBtnMouseDown on left release only.
        /// </summary>
        private void ListDataBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ListDataBtnMouseDown = false;
            }
        }

        /// <summary>
        /// Same pattern, keyed on H_isCodeChartPlay. The active child name compared here is
        /// "M_CodeListFrm", so the front image appears only when G_CurMdiChildName equals that
        /// exact string.
        /// </summary>
        private void CodeListBtn_MouseLeave(object sender, System.EventArgs e)
        {
            if ((PubParameterUnit.H_isCodeChartPlay))
            {
                if ((PubParameterUnit.G_CurMdiChildName.Equals("M_CodeListFrm")))
                {
                    if ((PubParameterUnit.H_isSysStaChartPlay))  this.SysStaBtn.BackgroundImage = this.SysStaBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefSysChartPlay))  this.RefriSysBtn.BackgroundImage = this.RefriSysBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isRefCycChartPlay))  this.RefriCycleBtn.BackgroundImage = this.RefriCycleBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isGraphsChartPlay)) this.GraphsChartBtn.BackgroundImage = this.GraphsChartBtn.Btnbackimage;
                    if ((PubParameterUnit.H_isListChartPlay))  this.ListDataBtn.BackgroundImage = this.ListDataBtn.Btnbackimage;
                    this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnfrontimage;
                }
                else
                {
                    this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnbackimage;
                }
            }
            else
            {
                this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnleaveimage;
            }
        }

        /// <summary>
        /// Left press only: pressed image plus CodeListBtnMouseDown flag.
        /// </summary>
        private void CodeListBtn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btndownimage;
                CodeListBtnMouseDown = true;
            }
        }

        /// <summary>
        /// Hover or pressed image, chosen by CodeListBtnMouseDown.
        /// </summary>
        private void CodeListBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (!CodeListBtnMouseDown)
            {
                this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btnmoveimage;
            }
            else
            {
                this.CodeListBtn.BackgroundImage = this.CodeListBtn.Btndownimage;
            }
        }

        /// <summary>
        /// Clears CodeListBtnMouseDown on left release only.
        /// </summary>
        private void CodeListBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                CodeListBtnMouseDown = false;
            }
        }

        //Lock keyboard at Search Condition of the Textbox 
        private void MainFrmHisSearchrange_MouseLeave(object sender, System.EventArgs e)
        {
            // An empty box is refilled with the LanguageText prompt. When the box then holds only
            // the prompt, focus moves to btnHistorySearch so typing no longer lands in the box.
            if (MainFrmHisSearchrange.Text.Equals("")) MainFrmHisSearchrange.Text = LanguageText;
            if (MainFrmHisSearchrange.Text.Equals(LanguageText)) btnHistorySearch.Focus();
        }

        private void MainFrmHisSearchrange_Enter(object sender, System.EventArgs e)
        {
            // Entering the box clears the prompt so the user starts from empty text. Typed text
            // that happens to equal LanguageText is treated as the prompt too.
            if (MainFrmHisSearchrange.Text.Equals(LanguageText)) MainFrmHisSearchrange.Text = "";
        }

        /// <summary>
        /// Lets the user drag the borderless form by the title panel.
        /// </summary>
        private void titlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                const int WM_NCLBUTTONDOWN = 0xA1; //定義左鍵事件
                const int HTCAPTION = 2; //定義鼠標點選標題欄
                // ReleaseCapture drops the mouse capture the panel took on the press. Without
                // that, Windows would not treat the following message as a fresh press on the
                // frame.
                ReleaseCapture();
                // Sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows handle the press as if it
                // were on a caption bar, which starts its own window-move loop until the button is
                // released.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, (System.IntPtr)HTCAPTION, (System.IntPtr)0);
            }
        }

        private void hisPlayBarCtrl1_Scroll(object sender, ScrollEventArgs e)
        {
            // Without IsButtonUSE, each scroll snaps the bar back to 1, so the position cannot be
            // moved.
            if (!IsButtonUSE) hisPlayBarCtrl1.Value = 1;

            if (PubParameterUnit.H_isGraphsChartPlay)
            {
                // Records the scroll in the shared H_GrphChtScroll flag while the graphs chart
                // plays. This happens even when the value was just reset to 1 above.
                PubParameterUnit.H_GrphChtScroll = true;
            }
        }

        /// <summary>
        /// 歷史 data 選擇
        /// </summary>
        private void MainFrmHisDataSelction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // label2 mirrors the combo text. Setting it raises label2_TextChanged, which sets
            // boolSearchUpdate.
            label2.Text = this.MainFrmHisDataSelction.Text;
            // SelectedIndex is -1 when nothing is selected, so intSelectionNo can hold -1.
            this.intSelectionNo = this.MainFrmHisDataSelction.SelectedIndex;
        }

        /// <summary>
        /// 歷史 搜尋條件
        /// </summary>
        private void MainFrmHisCondition_SelectedValueChanged(object sender, EventArgs e)
        {
            // Copying the text into label3 raises label3_TextChanged and so sets boolSearchUpdate.
            label3.Text = this.MainFrmHisCondition.Text;
        }


        /// <summary>
        /// A click on label2 toggles the data-selection list: it closes an open list, or focuses
        /// the combo and opens it. Focus comes first so keyboard navigation goes to the open list.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            if (this.MainFrmHisDataSelction.DroppedDown)
                this.MainFrmHisDataSelction.DroppedDown = false;
            else
            {
                this.MainFrmHisDataSelction.Focus();
                this.MainFrmHisDataSelction.DroppedDown = true;
            }
        }

        /// <summary>
        /// Same toggle as label2_Click, for the search-condition combo.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            if (this.MainFrmHisCondition.DroppedDown)
                this.MainFrmHisCondition.DroppedDown = false;
            else
            {
                this.MainFrmHisCondition.Focus(); 
                this.MainFrmHisCondition.DroppedDown = true;
            }
        }

        /// <summary>
        /// Resets the displayed text to the selected item's string on each key press. When nothing
        /// is selected the text is left as it is.
        /// </summary>
        private void MainFrmHisDataSelction_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.MainFrmHisDataSelction.SelectedItem != null)
                this.MainFrmHisDataSelction.Text = this.MainFrmHisDataSelction.SelectedItem.ToString();
        }

        /// <summary>
        /// Clicking panel17 toggles the data-selection list in the same way as label2_Click.
        /// </summary>
        private void panel17_Click(object sender, EventArgs e)
        {
            if (this.MainFrmHisDataSelction.DroppedDown)
                this.MainFrmHisDataSelction.DroppedDown = false;
            else
            {
                this.MainFrmHisDataSelction.Focus();
                this.MainFrmHisDataSelction.DroppedDown = true;
            }
        }

        /// <summary>
        /// Clicking panel18 toggles the condition list in the same way as label3_Click.
        /// </summary>
        private void panel18_Click(object sender, EventArgs e)
        {
            if (this.MainFrmHisCondition.DroppedDown)
                this.MainFrmHisCondition.DroppedDown = false;
            else
            {
                this.MainFrmHisCondition.Focus();
                this.MainFrmHisCondition.DroppedDown = true;
            }
        }

        /// <summary>
        /// Any change to label2's text, including the copy made in
        /// MainFrmHisDataSelction_SelectedIndexChanged, marks the search as needing an update.
        /// </summary>
        private void label2_TextChanged(object sender, EventArgs e)
        {
            boolSearchUpdate = true;
        }

        /// <summary>
        /// Same rule for label3, fed by MainFrmHisCondition_SelectedValueChanged.
        /// </summary>
        private void label3_TextChanged(object sender, EventArgs e)
        {
            boolSearchUpdate = true; 
        }

        /// <summary>
        /// The handler has no body, so timer ticks do nothing here.
        /// </summary>
        private void timerDongle_Tick(object sender, EventArgs e)
        {
        }

        //**********************************************************'
        //**   Description : Form Region for External Style
        //**********************************************************'
        private void pPerFrame2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Runs on every paint of pPerFrame2. Each time, it sets the form's Region to one
            // rectangle as large as the whole form, so any earlier non-rectangular clip is
            // replaced.
            System.Drawing.Drawing2D.GraphicsPath _BorderPath = new System.Drawing.Drawing2D.GraphicsPath();

            // Uses the form's Width and Height, not the panel's, starting at (0,0). For example,
            // an 800 by 600 form gets a region of exactly 800 by 600.
            Rectangle _BorderRect = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);

            _BorderPath.AddRectangle(_BorderRect);

            this.Region = new System.Drawing.Region(_BorderPath);

            // Double buffering plus the three styles below make painting go through an off-screen
            // buffer inside WM_PAINT. That skips the separate background erase and reduces
            // flicker.
            this.DoubleBuffered = true;

            this.SetStyle(ControlStyles.UserPaint, true);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Standard Windows Forms disposal: owned components are released only on an explicit
        /// Dispose (disposing is true), then the base Form cleans up its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
}
}
