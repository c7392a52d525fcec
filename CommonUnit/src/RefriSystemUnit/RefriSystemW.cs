/*
 * Draws one frame of refrigerant-system data. Outdoor-unit controls sit in a row, an optional MS
 * box sits beside them, and eight indoor-unit labels below show one group of indoor units at a
 * time. RefreshData keeps the indoor list. It replaces controls or rebuilds the group list only
 * when the control type or the group count changes, then redraws the labels. The combo box,
 * DropDown and the timer all move the selected group, and each index change redraws the labels
 * through ShowGroup. AutoBtnClick toggles the timer, and isAuto also picks the button text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using Model.Entity;
using RefriSystemUnit.MS;
using RefriSystemUnit.RB;
using RefriSystemUnit.RHS;
using RefriSystemUnit.XDL;

namespace RefriSystemUnit
{
    /// <summary>
    /// 冷媒系统图：每台室外机按系统机型与马力用对应的控件显示，有MS时显示MS箱，下方按组显示室内机。
    /// 组下拉框选择显示哪一组室内机，DropDown切换到下一组，AutoBtnClick打开或关闭自动切换。
    /// 数值由窗体通过RefreshData传入(UI队列最新一帧)
    /// </summary>
    public class RefriSystemW : UserControl, InterfaceLanguageTextRefiSys
    {
        //每组显示的室内机台数
        private const int IDU_GROUP_SIZE = 8;
        //自动切换的间隔(毫秒)
        private const int AUTO_INTERVAL = 3000;
        //室内机显示的参数
        private static readonly string[] iduParams = { "ONOFF", "RunModel", "T1", "T2", "T2A", "T2B", "EXV", "FP" };

        private ComboBoxW iduGroupCB;
        private Button refriSysIndoorAutoSwitchW;
        private Timer autoTimer;
        /// <summary>
        /// Same index as the outdoor list of the frame. An entry is replaced only when its control
        /// type changes.
        /// </summary>
        private List<RefriSysUnitW> oduControls = new List<RefriSysUnitW>();
        private RHS_MS refriSysMS;
        /// <summary>
        /// The same eight labels are reused for every group. Labels past the end of the indoor list
        /// are hidden.
        /// </summary>
        private Label[] iduLabels = new Label[IDU_GROUP_SIZE];

        /// <summary>
        /// Null until the first RefreshData, which ShowGroup checks before touching the labels.
        /// </summary>
        private List<InDoorEntity> inDoors;
        /// <summary>
        /// Kept equal to autoTimer.Enabled so the button text can be restored in SetLanguageValue.
        /// </summary>
        private bool isAuto = false;
        /// <summary>
        /// Used only when the combo items are rebuilt, so a new language shows only after the group
        /// count changes.
        /// </summary>
        private string groupText = "Group";
        private string iduTitle = "IDU";

        public RefriSystemW()
        {
            iduGroupCB = new ComboBoxW();
            iduGroupCB.Name = "iduGroupCB";
            iduGroupCB.DropDownStyle = ComboBoxStyle.DropDownList;
            // Setting SelectedIndex in code, in RefreshData or DropDown, also fires this handler
            // and redraws the labels.
            iduGroupCB.SetBounds(10, 8, 150, 24);
            iduGroupCB.SelectedIndexChanged += new EventHandler(iduGroupCB_SelectedIndexChanged);
            this.Controls.Add(iduGroupCB);

            refriSysIndoorAutoSwitchW = new Button();
            refriSysIndoorAutoSwitchW.Name = "refriSysIndoorAutoSwitchW";
            refriSysIndoorAutoSwitchW.Text = PubParameterUnit.Multilanguage_RefriCycleAuto;
            refriSysIndoorAutoSwitchW.SetBounds(170, 6, 120, 28);
            refriSysIndoorAutoSwitchW.Click += new EventHandler(refriSysIndoorAutoSwitchW_Click);
            this.Controls.Add(refriSysIndoorAutoSwitchW);

            refriSysMS = new RHS_MS();
            refriSysMS.Name = "refriSysMS";
            refriSysMS.Visible = false;
            this.Controls.Add(refriSysMS);

            for (int i = 0; i < IDU_GROUP_SIZE; i++)
            {
                iduLabels[i] = new Label();
                iduLabels[i].Name = "iduLbl" + i;
                iduLabels[i].Font = new Font(FontFamily.GenericMonospace, 8F);
                iduLabels[i].BorderStyle = BorderStyle.FixedSingle;
                // Four columns 230 px apart and two rows 85 px apart. For example, i = 5 gives x =
                // 10 + 1*230 = 240 and y = 310 + 85 = 395.
                iduLabels[i].SetBounds(10 + (i % 4) * 230, 310 + (i / 4) * 85, 222, 80);
                iduLabels[i].Visible = false;
                this.Controls.Add(iduLabels[i]);
            }

            // A Windows Forms timer raises Tick on the UI thread, so DropDown can set the combo
            // box directly. It stays stopped until AutoBtnClick enables it.
            autoTimer = new Timer();
            autoTimer.Interval = AUTO_INTERVAL;
            autoTimer.Tick += new EventHandler(autoTimer_Tick);
        }

        /// <summary>
        /// 显示一帧数据(键SYSTEM、ODU、IDU、MS，与UI队列相同)
        /// </summary>
        public void RefreshData(Dictionary<string, object> dicData)
        {
            // A missing key or a value of another type throws here, before any control changes.
            List<SystemEntity> systemList = (List<SystemEntity>)dicData["SYSTEM"];
            List<OutDoorEntity> outDoorList = (List<OutDoorEntity>)dicData["ODU"];
            List<MSEntity> msList = (List<MSEntity>)dicData["MS"];
            inDoors = (List<InDoorEntity>)dicData["IDU"];

            //室外机：控件种类随机型与马力而定，种类变了就换控件
            for (int i = 0; i < outDoorList.Count; i++)
            {
                // Every outdoor unit is typed against the first system entry. The unit number
                // passed is 1-based.
                Type type = GetOutDoorControlType(systemList[0], outDoorList[i], i + 1);
                // When the frame has more outdoor units than before, an empty slot is added so the
                // index exists.
                if (i == oduControls.Count)
                {
                    oduControls.Add(null);
                }
                // A control of the right type is kept and only refreshed. It is rebuilt only when
                // the model or horsepower range needs another control type.
                if (oduControls[i] == null || oduControls[i].GetType() != type)
                {
                    if (oduControls[i] != null)
                    {
                        this.Controls.Remove(oduControls[i]);
                        oduControls[i].Dispose();
                    }
                    oduControls[i] = (RefriSysUnitW)Activator.CreateInstance(type);
                    oduControls[i].Name = "oduW" + (i + 1);
                    // Units are placed 230 px apart. The third unit (i = 2) lands at x = 470.
                    oduControls[i].Location = new Point(10 + i * 230, 40);
                    this.Controls.Add(oduControls[i]);
                }
                oduControls[i].SetValues(outDoorList[i], PubParameterUnit.Multilanguage_RefriSysODUTitle + " " + (i + 1) + "  " + outDoorList[i].MHP + "HP");
            }

            //MS箱：系统有MS时显示在室外机右侧
            refriSysMS.Visible = msList.Count > 0;
            if (msList.Count > 0)
            {
                // The box takes the slot after the last outdoor unit. With 3 units it sits at x =
                // 700.
                refriSysMS.Location = new Point(10 + outDoorList.Count * 230, 40);
                refriSysMS.SetValues(msList, PubParameterUnit.Multilanguage_RefriSysMSTitle);
            }

            //室内机：台数变了就重建组下拉框
            int groups = (inDoors.Count + IDU_GROUP_SIZE - 1) / IDU_GROUP_SIZE;
            // Groups come from a ceiling division: 17 units give (17 + 7) / 8 = 3 groups, and 0
            // units give 0. Rebuilding the list only on a count change keeps the user's group
            // across frames.
            if (iduGroupCB.Items.Count != groups)
            {
                iduGroupCB.Items.Clear();
                for (int i = 0; i < groups; i++)
                {
                    iduGroupCB.Items.Add(groupText + " " + (i + 1));
                }
                if (groups > 0)
                    iduGroupCB.SelectedIndex = 0;
            }
            // Called even when nothing was rebuilt, because an unchanged selection fires no event
            // but the values are new.
            ShowGroup();
        }

        /// <summary>
        /// 由PubMethodUnit.GetOutDoorControl得到的控件名(机型加马力段)选室外机控件
        /// </summary>
        private static Type GetOutDoorControlType(SystemEntity systemEntity, OutDoorEntity outDoorEntity, int number)
        {
            // The type is chosen by substring tests on the returned name. A name with neither
            // "RHS" nor "RB" falls through to XDL_ODU.
            string name = PubMethodUnit.GetOutDoorControl("RefriSystemW", systemEntity, outDoorEntity, number.ToString());
            if (name.Contains("RHS"))
            {
                // "12-20" is tested before "20-28". Any other RHS name gets the 6-10 control.
                if (name.Contains("12-20"))
                    return typeof(RHS_ODU_12_20);
                if (name.Contains("20-28"))
                    return typeof(RHS_ODU_20_28);
                return typeof(RHS_ODU_6_10);
            }
            if (name.Contains("RB"))
            {
                return name.Contains("RB14") ? typeof(RB_ODU_14) : typeof(RB_ODU);
            }
            return typeof(XDL_ODU);
        }

        /// <summary>
        /// 显示下拉框所选组的室内机
        /// </summary>
        private void ShowGroup()
        {
            if (inDoors == null)
                return;
            // With no selection (-1), group 0 is shown. For example, selected group index 2 gives
            // first = 16; with 17 units only label 0 is visible.
            int first = Math.Max(iduGroupCB.SelectedIndex, 0) * IDU_GROUP_SIZE;
            for (int i = 0; i < IDU_GROUP_SIZE; i++)
            {
                iduLabels[i].Visible = first + i < inDoors.Count;
                if (iduLabels[i].Visible)
                {
                    InDoorEntity idu = inDoors[first + i];
                    iduLabels[i].Text = iduTitle + " " + idu.Address + Environment.NewLine + RefriSysUnitW.ValueText(idu, iduParams);
                }
            }
        }

        private void iduGroupCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowGroup();
        }

        private void refriSysIndoorAutoSwitchW_Click(object sender, EventArgs e)
        {
            AutoBtnClick();
        }

        private void autoTimer_Tick(object sender, EventArgs e)
        {
            DropDown();
        }

        public void SetLanguageValue(Hashtable ht)
        {
            if (ht.Contains("idugroupswitch"))
                groupText = (string)ht["idugroupswitch"];
            if (ht.Contains("idu"))
                iduTitle = (string)ht["idu"];
            // The text follows isAuto, so a language change does not reset a running auto switch.
            refriSysIndoorAutoSwitchW.Text = isAuto ? PubParameterUnit.Multilanguage_RefriCycleAutoStop : PubParameterUnit.Multilanguage_RefriCycleAuto;
        }

        /// <summary>
        /// 切换到下一组室内机(最后一组之后回到第一组)
        /// </summary>
        public void DropDown()
        {
            // Wraps around: index 2 of 3 groups goes to 0. With no selection, (-1 + 1) gives 0. An
            // empty list does nothing.
            if (iduGroupCB.Items.Count > 0)
                iduGroupCB.SelectedIndex = (iduGroupCB.SelectedIndex + 1) % iduGroupCB.Items.Count;
        }

        /// <summary>
        /// 打开或关闭室内机组的自动切换
        /// </summary>
        public void AutoBtnClick()
        {
            isAuto = !isAuto;
            // Enabling starts the timer, so the first switch comes one interval (3000 ms) after
            // the click.
            autoTimer.Enabled = isAuto;
            refriSysIndoorAutoSwitchW.Text = isAuto ? PubParameterUnit.Multilanguage_RefriCycleAutoStop : PubParameterUnit.Multilanguage_RefriCycleAuto;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is not in Controls, so it is disposed here. The child controls are
                // disposed by the base class.
                autoTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
