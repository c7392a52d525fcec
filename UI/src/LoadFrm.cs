/*
 * Runs a window that waits on a background search for refrigerant systems, then either lets the
 * user pick one system or moves on to another window. On load it fills the run-mode text tables
 * from language data and starts either the normal search through clsMonitor or the MS search
 * through clsMsMonitor. Results arrive as WM_COPYDATA messages handled in DefWndProc, where a flag
 * in WParam either delivers a comma-separated address list or selects the next form to open.
 * ShowSystemListItems turns that list into clickable labels. The chosen address lives in the
 * address field; label clicks and the Up and Down keys change it, and OK sends it back to
 * clsMonitor.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;

using Model;
using Model.Struct;
using Model.Enum;

using BLL;
using DAL;

using CommonUnit.LogUnit;

namespace UI
{
    /// <summary>
    /// 搜索系统窗体
    /// </summary>
    public class LoadFrm : Form
    {
        /// <summary>
        /// Win32 WM_COPYDATA message id; DefWndProc intercepts only this message and passes every
        /// other message to the base class.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        private Panel pBackImage;
        private Panel systemItemPanel;
        private Panel titlePanel;
        private Panel panel2;
        private Button OKBtn;
        private Label titleLbl;
        private Panel showPanel;
        private Button cancelBtn;
        private Panel panel1;
        private Label LoadFrmItemDetail;
        private Label itemLbl;
        private Label LoadFrmSearch;
        private PictureBox pictureBox1;
        private Label LoadFrmSearchDetail;
        private Label label4;
        private Label LoadFrmDetail;
        private PictureBox closeBtn;
        private CommonButtonW CloseCBW;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private CommonButtonW MinCBW;
        private Label LoadFrmTitle;

        /// <summary>
        /// Holds the address suffix of the highlighted label, e.g. "3"; null means nothing is
        /// chosen, which OKBtn_Click rejects with error message "100".
        /// </summary>
        private string address = null;//选中的冷媒系统的地址
        /// <summary>
        /// Form shown again on flag -1 and after a confirmed close, and handed on to MainFrmbyMS;
        /// it must be assigned before those paths run because it is used without a null check.
        /// </summary>
        public InletMFrm inletMFrm = null;
        /// <summary>
        /// Read once in LoadFrm_Load to choose the search: is_Monitor wins when both are true, and
        /// is_MSMonitor counts only when is_Monitor is false, so set both before the form loads.
        /// </summary>
        public bool is_Monitor = true;
        public bool is_MSMonitor = false;
        /// <summary>
        /// False until the first Up or Down press; that first press only selects the first entry
        /// instead of moving.
        /// </summary>
        private bool is_InitUDKey = false;
        /// <summary>
        /// Label names in list order, parallel to the address list, so the arrow-key handler can
        /// find the neighbouring label by name with Controls.Find.
        /// </summary>
        private string[] SysAddrKey = null;

        private System.ComponentModel.IContainer components = null;

        public LoadFrm()
        {
            InitializeComponent();
            titlePanel.BackColor = Color.FromArgb(255, 255, 255, 255);
            showPanel.BackColor = Color.FromArgb(255, 255, 255, 255);
            panel2.BackColor = Color.FromArgb(255, 255, 255, 255);
            // Reading Handle creates the window handle if it does not exist yet, so a valid value
            // is stored in PublicAPI.LoadFrmHandle before the form is shown.
            PublicAPI.LoadFrmHandle = (int)this.Handle;
        }

        private void LoadFrm_Load(object sender, EventArgs e)
        {
            LoadFrmSearch.BackColor = Color.Transparent;
            try
            {
                LanguageUnit.SetInitLanguage(this, this.Name, false);
                // Fresh tables on every load; both are filled from matching language keys below.
                PubParameterUnit.G_RunModeLoad = new Hashtable();
                PubParameterUnit.G_IDURunModeLoad = new Hashtable();
                Hashtable languageTable = LanguageUnit.SetInitLanguageByWPF("M_ListDataFrm", false);
                foreach (DictionaryEntry entry in languageTable)
                {
                    string key = entry.Key.ToString();
                    // Keys are split on '_' and the second part becomes the table key, e.g.
                    // "label103_2" goes into G_RunModeLoad under "2". A key without '_' or a
                    // repeated second part throws, which ends the loop, and the catch below only
                    // logs it.
                    if (key.Contains("label103"))
                    {
                        PubParameterUnit.G_RunModeLoad.Add(key.Split('_')[1], entry.Value);
                    }
                    else if (key.Contains("lblrunmodel"))
                    {
                        PubParameterUnit.G_IDURunModeLoad.Add(key.Split('_')[1], entry.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("搜索窗体语言初始化异常", ex);
            }

            // If both flags are false, no search is started and the form waits with no results.
            if (is_Monitor)
            {
                clsMonitor.subThreadSearchSystem();
            }
            else if (is_MSMonitor)
            {
                clsMsMonitor.subThreadSearchMSSystem();
            }
            SetFontSize();
        }

        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg != WM_COPYDATA)
            {
                base.DefWndProc(ref m);
                return;
            }

            // The lParam points to a COPYDATASTRUCT, which is marshalled into a managed copy; its
            // lpData string carries the payload and WParam carries the command flag.
            COPYDATASTRUCT copyData = new COPYDATASTRUCT();
            Type dataType = copyData.GetType();
            copyData = (COPYDATASTRUCT)m.GetLParam(dataType);
            string data = copyData.lpData;
            int flag = (int)m.WParam;

            // Flag 1 delivers the address list; 0, 10 and 11 open MainFrm, MainFrmHis and
            // MainFrmbyMS respectively, -1 returns to inletMFrm, and any other flag is ignored.
            if (flag == 1)
            {
                ShowSystemListItems(data);
            }
            else if (flag == 0)
            {
                // Here Close runs before the next form is created, while the -1 and 11 branches
                // hide this form first and close it only after the next form is shown.
                Close();
                MainFrm mainFrm = new MainFrm();
                mainFrm.ShowInTaskbar = false;
                mainFrm.Show();
                mainFrm.ShowInTaskbar = true;
                // The new form's handle replaces the stored main-form handle in PublicAPI.
                PublicAPI.MainFrmHandle = (int)mainFrm.Handle;
            }
            else if (flag == -1)
            {
                this.Hide();
                inletMFrm.ShowInTaskbar = false;
                inletMFrm.Show();
                inletMFrm.ShowInTaskbar = true;
                PublicAPI.InletFrmHandle = (int)inletMFrm.Handle;
                Close();
            }
            else if (flag == 10)
            {
                Close();
                MainFrmHis mainFrmHis = new MainFrmHis();
                mainFrmHis.ShowInTaskbar = false;
                mainFrmHis.Show();
                mainFrmHis.ShowInTaskbar = true;
                PublicAPI.MainFrmHandle = (int)mainFrmHis.Handle;
            }
            else if (flag == 11)
            {
                this.Hide();
                MainFrmbyMS mainFrmByMS = new MainFrmbyMS();
                mainFrmByMS.inletMFrm = inletMFrm;
                mainFrmByMS.ShowInTaskbar = false;
                mainFrmByMS.Show();
                mainFrmByMS.ShowInTaskbar = true;
                PublicAPI.MainMSFrmHandle = (int)mainFrmByMS.Handle;
                Close();
            }
        }

        private void ShowSystemListItems(string items)
        {
            // A null or blank list leaves the form unchanged: no labels, panels still hidden,
            // buttons untouched.
            if (items == null || items.Trim().Equals(""))
                return;

            string[] addresses = items.Split(',');
            SysAddrKey = new string[addresses.Length];
            // Labels stack 28 pixels apart from the panel top at x = 33; for "0,2,5" they sit at y
            // = 0, 28 and 56 with the texts "System 0", "System 2" and "System 5".
            int left = 33;
            int top = 0;
            for (int index = 0; index < addresses.Length; index++)
            {
                Label itemLabel = new Label();
                itemLabel.Name = "RefriSysSelectLab" + addresses[index];
                itemLabel.Tag = "RefriSysSelectLab" + addresses[index];
                SysAddrKey[index] = itemLabel.Name;
                itemLabel.AutoSize = false;
                itemLabel.Location = new Point(left, top);
                itemLabel.Size = new Size(340, 28);
                itemLabel.Font = new Font("Segoe UI", 12f);
                itemLabel.TextAlign = ContentAlignment.MiddleCenter;
                // itemLbl is a hidden label whose text supplies the prefix; uppercase "SYSTEM" is
                // normalised to "System".
                if (itemLbl.Text.Equals("SYSTEM"))
                    itemLbl.Text = "System";
                itemLabel.Text = itemLbl.Text + " " + addresses[index];
                // The first entry is selected by calling the click handler directly, before its
                // label joins showPanel, so it is highlighted and sets address while labels
                // already in the panel are reset.
                if (index == 0)
                {
                    RefriSysSelectLab_Click(itemLabel, null);
                }
                else
                {
                    itemLabel.BackColor = Color.Transparent;
                    itemLabel.ForeColor = Color.FromArgb(0, 0, 0);
                }
                // Only names ending in 0 to 7 react in the click and leave handlers; an address
                // such as "12" is listed but cannot be selected.
                itemLabel.Click += new EventHandler(RefriSysSelectLab_Click);
                itemLabel.MouseMove += new MouseEventHandler(RefriSysSelectLab_MouseMove);
                itemLabel.MouseLeave += new EventHandler(RefriSysSelectLab_MouseLeave);
                showPanel.Controls.Add(itemLabel);
                top += 28;
            }

            // Size and position are set back to the designer values before the list and its
            // buttons are made visible.
            systemItemPanel.Width = 400;
            systemItemPanel.Height = 400;
            systemItemPanel.Location = new Point(5, 4);
            systemItemPanel.Visible = true;
            pBackImage.Visible = true;
            OKBtn.Enabled = true;
            cancelBtn.Enabled = true;
        }

        private void RadioButtonW_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonW radioButton = sender as RadioButtonW;
            // Copies the radio button's Address into the same address field that OKBtn_Click
            // sends.
            address = radioButton.Address;
        }

        private void SetFontSize()
        {
            // new Font(name, size) gives regular style, so these sizes replace the designer sizes
            // and also drop titleLbl's designer bold.
            LoadFrmItemDetail.Font = new Font(LoadFrmItemDetail.Font.Name, 12f);
            LoadFrmSearch.Font = new Font(LoadFrmSearch.Font.Name, 20f);
            LoadFrmSearchDetail.Font = new Font(LoadFrmSearchDetail.Font.Name, 12f);
            label4.Font = new Font(label4.Font.Name, 24f);
            LoadFrmDetail.Font = new Font(LoadFrmDetail.Font.Name, 12f);
            LoadFrmTitle.Font = new Font(LoadFrmTitle.Font.Name, 18f);
            titleLbl.Font = new Font(titleLbl.Font.Name, 16f);
            OKBtn.Font = new Font(OKBtn.Font.Name, 14f);
            cancelBtn.Font = new Font(cancelBtn.Font.Name, 14f);
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Also reached through Enter in LoadFrm_KeyDown.
                if (address == null || address.Trim().Equals(""))
                {
                    string message = LanguageUnit.GetLanguageErrorMessage("100");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.Error, message);
                    return;
                }
                // Clearing showPanel removes the generated labels and itemLbl as well; itemLbl
                // keeps its Text because the field still refers to it.
                showPanel.Controls.Clear();
                systemItemPanel.Visible = false;
                pBackImage.Visible = false;
                // int.Parse runs after the list is already cleared and hidden, so non-numeric text
                // leaves the list gone, both buttons enabled and address unchanged, with only a
                // log entry from the catch.
                clsMonitor.subThreadSearchSystemAddress(int.Parse(address));
                address = null;
                OKBtn.Enabled = false;
                cancelBtn.Enabled = false;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("发送冷媒地址异常", ex);
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Drops the choice and the collected system addresses before handing control back
            // through PublicAPI.ReturnUIApp.
            address = null;
            PubParameterUnit.G_dicSystemAddress.Clear();
            PublicAPI.ReturnUIApp();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Shared by closeBtn and CloseCBW; the texts come from language message ids 111 to
            // 113, and only an OK result stops the address search and returns to inletMFrm.
            string title = LanguageUnit.GetLanguageErrorMessage("111");
            string okText = LanguageUnit.GetLanguageErrorMessage("112");
            string cancelText = LanguageUnit.GetLanguageErrorMessage("113");
            SelectMsgBox msgBox = new SelectMsgBox(E_MessageBox.Question, title, okText, cancelText);
            msgBox.ShowDialog();
            if (msgBox.DialogResult == DialogResult.OK)
            {
                clsMonitor.subStopSearchSystemAddress();
                Close();
                inletMFrm.Show();
            }
        }

        private void MinCBW_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void LoadFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored unless the system list is showing; KeyPreview, set in
            // InitializeComponent, lets this handler see keys before the focused child control
            // does.
            if (!systemItemPanel.Visible)
                return;

            // KeyData includes modifiers, so Shift+Up and Shift+Down do nothing, while Enter and
            // Escape below are tested by KeyCode and still fire with modifiers held.
            if (e.KeyData == Keys.Up)
            {
                e.Handled = true;
                if (is_InitUDKey)
                {
                    foreach (object control in showPanel.Controls)
                    {
                        Label label = control as Label;
                        // A white ForeColor is the selection marker set by
                        // RefriSysSelectLab_Click; its position in SysAddrKey gives the neighbour,
                        // and the first entry stops Up.
                        if (label != null && label.ForeColor == Color.White)
                        {
                            int index = SysAddrKey.ToList().IndexOf(label.Name);
                            if (SysAddrKey[0].Equals(SysAddrKey[index]))
                                return;
                            RefriSysSelectLab_Click(showPanel.Controls.Find(SysAddrKey[index - 1], false).First(), null);
                        }
                    }
                }
                else
                {
                    is_InitUDKey = true;
                    RefriSysSelectLab_Click(showPanel.Controls.Find(SysAddrKey[0], false).First(), null);
                }
            }

            if (e.KeyData == Keys.Down)
            {
                e.Handled = true;
                if (is_InitUDKey)
                {
                    foreach (object control in showPanel.Controls)
                    {
                        Label label = control as Label;
                        if (label != null && label.ForeColor == Color.White)
                        {
                            int index = SysAddrKey.ToList().IndexOf(label.Name);
                            if (SysAddrKey.Last().Equals(SysAddrKey[index]))
                                return;
                            RefriSysSelectLab_Click(showPanel.Controls.Find(SysAddrKey[index + 1], false).First(), null);
                            // The next label comes later in showPanel.Controls and is now white,
                            // so without this break the loop would match it again and run on to
                            // the last entry.
                            break;
                        }
                    }
                }
                else
                {
                    is_InitUDKey = true;
                    RefriSysSelectLab_Click(showPanel.Controls.Find(SysAddrKey[0], false).First(), null);
                }
            }

            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                OKBtn.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                cancelBtn.PerformClick();
            }
        }

        private void LoadFrm_Deactivate(object sender, EventArgs e)
        {
            panel4.Focus();
        }

        private void LoadFrm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the label's name suffix to address, e.g. "RefriSysSelectLab3" gives "3", and
        /// marks that label white with the SystemSelect image. Every other label in showPanel is
        /// reset to black, transparent and no image, so at most one of them stays white; names
        /// outside 0 to 7 do nothing.
        /// </summary>
        private void RefriSysSelectLab_Click(object sender, EventArgs e)
        {
            Label selected = sender as Label;
            switch (selected.Name)
            {
                case "RefriSysSelectLab0":
                case "RefriSysSelectLab1":
                case "RefriSysSelectLab2":
                case "RefriSysSelectLab3":
                case "RefriSysSelectLab4":
                case "RefriSysSelectLab5":
                case "RefriSysSelectLab6":
                case "RefriSysSelectLab7":
                    address = selected.Name.Substring("RefriSysSelectLab".Length);
                    selected.ForeColor = Color.White;
                    selected.BackgroundImage = Properties.Resources.SystemSelect;
                    foreach (object control in showPanel.Controls)
                    {
                        Label label = control as Label;
                        if (label != null && !label.Name.Equals(selected.Name))
                        {
                            label.ForeColor = Color.Black;
                            label.BackColor = Color.Transparent;
                            if (label.BackgroundImage != null)
                                label.BackgroundImage = null;
                        }
                    }
                    break;
            }
        }

        private void RefriSysSelectLab_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Resets the label being left, then highlights it again if no label in showPanel is white.
        /// Leaving the selected label therefore keeps it selected, leaving any other label changes
        /// nothing, and address is never touched.
        /// </summary>
        private void RefriSysSelectLab_MouseLeave(object sender, EventArgs e)
        {
            bool hasSelected = false;
            Label label = sender as Label;
            switch (label.Name)
            {
                case "RefriSysSelectLab0":
                case "RefriSysSelectLab1":
                case "RefriSysSelectLab2":
                case "RefriSysSelectLab3":
                case "RefriSysSelectLab4":
                case "RefriSysSelectLab5":
                case "RefriSysSelectLab6":
                case "RefriSysSelectLab7":
                    label.ForeColor = Color.Black;
                    label.BackColor = Color.Transparent;
                    label.BackgroundImage = null;
                    break;
            }
            foreach (object control in showPanel.Controls)
            {
                if (control is Label && (control as Label).ForeColor == Color.White)
                {
                    hasSelected = true;
                    break;
                }
            }
            if (!hasSelected)
            {
                label.ForeColor = Color.White;
                label.BackgroundImage = Properties.Resources.SystemSelect;
            }
        }

        private void OKBtn_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover image; OKBtn_MouseLeave restores LoadingBtn, and the cancel button handlers
            // below do the same.
            OKBtn.BackgroundImage = Properties.Resources.LoadingBtnMove;
        }

        private void OKBtn_MouseLeave(object sender, EventArgs e)
        {
            OKBtn.BackgroundImage = Properties.Resources.LoadingBtn;
        }

        private void cancelBtn_MouseMove(object sender, MouseEventArgs e)
        {
            cancelBtn.BackgroundImage = Properties.Resources.LoadingBtnMove;
        }

        private void cancelBtn_MouseLeave(object sender, EventArgs e)
        {
            cancelBtn.BackgroundImage = Properties.Resources.LoadingBtn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pBackImage and systemItemPanel start hidden until ShowSystemListItems shows them.
        /// closeBtn is hidden, so CloseCBW is the visible close control, and both share
        /// closeBtn_Click. TransparencyKey equals BackColor, so areas painted in that grey are
        /// see-through.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadFrm));
            this.pBackImage = new System.Windows.Forms.Panel();
            this.systemItemPanel = new System.Windows.Forms.Panel();
            this.showPanel = new System.Windows.Forms.Panel();
            this.itemLbl = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.LoadFrmItemDetail = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.titleLbl = new System.Windows.Forms.Label();
            this.LoadFrmSearch = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LoadFrmSearchDetail = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LoadFrmDetail = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.LoadFrmTitle = new System.Windows.Forms.Label();
            this.MinCBW = new CommonUnit.ControlUnit.CommonButtonW();
            this.CloseCBW = new CommonUnit.ControlUnit.CommonButtonW();
            this.pBackImage.SuspendLayout();
            this.systemItemPanel.SuspendLayout();
            this.showPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // pBackImage
            // 
            this.pBackImage.BackColor = System.Drawing.Color.Transparent;
            this.pBackImage.BackgroundImage = global::UI.Properties.Resources.SysSelectBackImg;
            this.pBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pBackImage.Controls.Add(this.systemItemPanel);
            this.pBackImage.Location = new System.Drawing.Point(316, 57);
            this.pBackImage.Name = "pBackImage";
            this.pBackImage.Size = new System.Drawing.Size(416, 416);
            this.pBackImage.TabIndex = 43;
            this.pBackImage.Visible = false;
            // 
            // systemItemPanel
            // 
            this.systemItemPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.systemItemPanel.BackColor = System.Drawing.Color.White;
            this.systemItemPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.systemItemPanel.Controls.Add(this.showPanel);
            this.systemItemPanel.Controls.Add(this.panel2);
            this.systemItemPanel.Controls.Add(this.titlePanel);
            this.systemItemPanel.Location = new System.Drawing.Point(5, 4);
            this.systemItemPanel.Name = "systemItemPanel";
            this.systemItemPanel.Size = new System.Drawing.Size(400, 400);
            this.systemItemPanel.TabIndex = 1;
            this.systemItemPanel.Visible = false;
            // 
            // showPanel
            // 
            this.showPanel.AutoSize = true;
            this.showPanel.BackColor = System.Drawing.Color.White;
            this.showPanel.Controls.Add(this.itemLbl);
            this.showPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showPanel.Location = new System.Drawing.Point(0, 105);
            this.showPanel.Name = "showPanel";
            this.showPanel.Size = new System.Drawing.Size(400, 231);
            this.showPanel.TabIndex = 2;
            // 
            // itemLbl
            // 
            this.itemLbl.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemLbl.Location = new System.Drawing.Point(21, 4);
            this.itemLbl.Name = "itemLbl";
            this.itemLbl.Size = new System.Drawing.Size(52, 21);
            this.itemLbl.TabIndex = 0;
            this.itemLbl.Text = "label2";
            this.itemLbl.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.cancelBtn);
            this.panel2.Controls.Add(this.OKBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 336);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 64);
            this.panel2.TabIndex = 1;
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.BackgroundImage = global::UI.Properties.Resources.LoadingBtn;
            this.cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.ForeColor = System.Drawing.Color.White;
            this.cancelBtn.Location = new System.Drawing.Point(218, 0);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(154, 32);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            this.cancelBtn.MouseLeave += new System.EventHandler(this.cancelBtn_MouseLeave);
            this.cancelBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cancelBtn_MouseMove);
            // 
            // OKBtn
            // 
            this.OKBtn.BackColor = System.Drawing.Color.Transparent;
            this.OKBtn.BackgroundImage = global::UI.Properties.Resources.LoadingBtn;
            this.OKBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OKBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OKBtn.FlatAppearance.BorderSize = 0;
            this.OKBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.OKBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.OKBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OKBtn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKBtn.ForeColor = System.Drawing.Color.White;
            this.OKBtn.Location = new System.Drawing.Point(32, 0);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(154, 32);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "Select";
            this.OKBtn.UseVisualStyleBackColor = false;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            this.OKBtn.MouseLeave += new System.EventHandler(this.OKBtn_MouseLeave);
            this.OKBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OKBtn_MouseMove);
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.White;
            this.titlePanel.Controls.Add(this.LoadFrmItemDetail);
            this.titlePanel.Controls.Add(this.panel1);
            this.titlePanel.Controls.Add(this.titleLbl);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(400, 105);
            this.titlePanel.TabIndex = 0;
            // 
            // LoadFrmItemDetail
            // 
            this.LoadFrmItemDetail.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadFrmItemDetail.Location = new System.Drawing.Point(30, 58);
            this.LoadFrmItemDetail.Name = "LoadFrmItemDetail";
            this.LoadFrmItemDetail.Size = new System.Drawing.Size(341, 51);
            this.LoadFrmItemDetail.TabIndex = 1;
            this.LoadFrmItemDetail.Text = "More than one system were found,you need to select one you want to monitor";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(30, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(362, 79);
            this.panel1.TabIndex = 1;
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.BackColor = System.Drawing.Color.Transparent;
            this.titleLbl.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.ForeColor = System.Drawing.Color.Black;
            this.titleLbl.Location = new System.Drawing.Point(28, 28);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(156, 30);
            this.titleLbl.TabIndex = 0;
            this.titleLbl.Text = "Select System";
            // 
            // LoadFrmSearch
            // 
            this.LoadFrmSearch.BackColor = System.Drawing.Color.Transparent;
            this.LoadFrmSearch.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadFrmSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(239)))));
            this.LoadFrmSearch.Location = new System.Drawing.Point(210, 100);
            this.LoadFrmSearch.Name = "LoadFrmSearch";
            this.LoadFrmSearch.Size = new System.Drawing.Size(163, 37);
            this.LoadFrmSearch.TabIndex = 2;
            this.LoadFrmSearch.Text = "Searching...";
            this.LoadFrmSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(103, 107);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // LoadFrmSearchDetail
            // 
            this.LoadFrmSearchDetail.BackColor = System.Drawing.Color.Transparent;
            this.LoadFrmSearchDetail.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadFrmSearchDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(239)))));
            this.LoadFrmSearchDetail.Location = new System.Drawing.Point(80, 394);
            this.LoadFrmSearchDetail.Name = "LoadFrmSearchDetail";
            this.LoadFrmSearchDetail.Size = new System.Drawing.Size(437, 21);
            this.LoadFrmSearchDetail.TabIndex = 3;
            this.LoadFrmSearchDetail.Text = "The system data is Searching could take few minutes...";
            this.LoadFrmSearchDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 27F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Location = new System.Drawing.Point(759, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(165, 48);
            this.label4.TabIndex = 4;
            this.label4.Text = "Shortcut";
            this.label4.Visible = false;
            // 
            // LoadFrmDetail
            // 
            this.LoadFrmDetail.BackColor = System.Drawing.Color.Transparent;
            this.LoadFrmDetail.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadFrmDetail.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.LoadFrmDetail.Location = new System.Drawing.Point(669, 298);
            this.LoadFrmDetail.Name = "LoadFrmDetail";
            this.LoadFrmDetail.Size = new System.Drawing.Size(278, 127);
            this.LoadFrmDetail.TabIndex = 5;
            this.LoadFrmDetail.Text = "If you see the orange icon,you can access the function by pressing the corresponding letter on your key-board.";
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeBtn.Image = global::UI.Properties.Resources.close;
            this.closeBtn.Location = new System.Drawing.Point(1095, 42);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(13, 13);
            this.closeBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.closeBtn.TabIndex = 35;
            this.closeBtn.TabStop = false;
            this.closeBtn.Visible = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::UI.Properties.Resources.Line;
            this.panel3.Location = new System.Drawing.Point(539, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 359);
            this.panel3.TabIndex = 38;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = global::UI.Properties.Resources.CL;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(191, 158);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(197, 204);
            this.panel4.TabIndex = 39;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = global::UI.Properties.Resources.ShortcutK;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Font = new System.Drawing.Font("Segoe UI Symbol", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel5.Location = new System.Drawing.Point(669, 172);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(256, 64);
            this.panel5.TabIndex = 40;
            // 
            // LoadFrmTitle
            // 
            this.LoadFrmTitle.BackColor = System.Drawing.Color.Transparent;
            this.LoadFrmTitle.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadFrmTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.LoadFrmTitle.Location = new System.Drawing.Point(669, 254);
            this.LoadFrmTitle.Name = "LoadFrmTitle";
            this.LoadFrmTitle.Size = new System.Drawing.Size(256, 34);
            this.LoadFrmTitle.TabIndex = 42;
            this.LoadFrmTitle.Text = "Keyboard Control";
            // 
            // MinCBW
            // 
            this.MinCBW.BackColor = System.Drawing.Color.Transparent;
            this.MinCBW.BackgroundImage = global::UI.Properties.Resources.LoadingMin;
            this.MinCBW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MinCBW.BlurBackgroundImage = global::UI.Properties.Resources.LoadingMin;
            this.MinCBW.ClickBackgroundImage = global::UI.Properties.Resources.LoadingMin_pressed;
            this.MinCBW.FlatAppearance.BorderSize = 0;
            this.MinCBW.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MinCBW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MinCBW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MinCBW.FocusBackgroundImage = global::UI.Properties.Resources.LoadingMin_hover;
            this.MinCBW.Location = new System.Drawing.Point(1004, 10);
            this.MinCBW.Name = "MinCBW";
            this.MinCBW.Size = new System.Drawing.Size(13, 13);
            this.MinCBW.TabIndex = 41;
            this.MinCBW.UseVisualStyleBackColor = false;
            this.MinCBW.Click += new System.EventHandler(this.MinCBW_Click);
            // 
            // CloseCBW
            // 
            this.CloseCBW.BackColor = System.Drawing.Color.Transparent;
            this.CloseCBW.BackgroundImage = global::UI.Properties.Resources.LoadingClose;
            this.CloseCBW.BlurBackgroundImage = global::UI.Properties.Resources.LoadingClose;
            this.CloseCBW.ClickBackgroundImage = global::UI.Properties.Resources.LoadingClose_pressed;
            this.CloseCBW.FlatAppearance.BorderSize = 0;
            this.CloseCBW.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CloseCBW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CloseCBW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseCBW.FocusBackgroundImage = global::UI.Properties.Resources.LoadingClose_hover;
            this.CloseCBW.Location = new System.Drawing.Point(1054, 10);
            this.CloseCBW.Name = "CloseCBW";
            this.CloseCBW.Size = new System.Drawing.Size(13, 13);
            this.CloseCBW.TabIndex = 37;
            this.CloseCBW.UseVisualStyleBackColor = false;
            this.CloseCBW.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // LoadFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(121)))), ((int)(((byte)(125)))));
            this.BackgroundImage = global::UI.Properties.Resources.LoadingFrm;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1080, 512);
            this.Controls.Add(this.pBackImage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LoadFrmTitle);
            this.Controls.Add(this.MinCBW);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.CloseCBW);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.LoadFrmDetail);
            this.Controls.Add(this.LoadFrmSearchDetail);
            this.Controls.Add(this.LoadFrmSearch);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LoadFrm";
            this.Opacity = 0.9D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(121)))), ((int)(((byte)(125)))));
            this.Deactivate += new System.EventHandler(this.LoadFrm_Deactivate);
            this.Load += new System.EventHandler(this.LoadFrm_Load);
            this.SizeChanged += new System.EventHandler(this.LoadFrm_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoadFrm_KeyDown);
            this.pBackImage.ResumeLayout(false);
            this.systemItemPanel.ResumeLayout(false);
            this.systemItemPanel.PerformLayout();
            this.showPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
