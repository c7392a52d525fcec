/*
 * Renders one indoor unit as a clickable tile and keeps the shared
 * PubParameterUnit.G_SelectSystemInDoorList in step with whether the tile is selected. The tile's
 * background image, label texts and label colours follow the latest InDoorEntity passed to
 * SetValues. The constructors store six image dictionaries keyed by the int value of E_InDoorModel
 * and pick the starting pair through ShowBackground, which also fixes the key used for later image
 * swaps. SetLanguageValue must run before SetValues, because the mode and lock texts come from
 * dicname and only SetLanguageValue fills it. Clicks and ClickAll add or remove this tile under
 * Address and then notify PublicAPI, while a history tile ignores clicks. The fields
 * last_runModel, last_datahave and isChangeState let SetValues swap image sets mainly when the run
 * mode or the data-present state changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Model.Entity;
using Model.Enum;

namespace CommonUnit.ControlUnit
{
    public partial class SystemInDoorW : System.Windows.Forms.UserControl, InterfaceLanguageText
    {
        /// <summary>
        /// Background images for a running unit, keyed by the int value of E_InDoorModel.
        /// ShowBackground uses key 0 when the requested key is absent.
        /// </summary>
        public Dictionary<int, Bitmap> ONbackgroundImageList { get; set; }
        //背景开启
        public Dictionary<int, Bitmap> ClickbackgroundImageList { get; set; }

        /// <summary>
        /// Unselected images used when an online update reports run mode 0. SetValues pairs them
        /// with OFFClickBackgroundImageList, which holds the selected form.
        /// </summary>
        public Dictionary<int, Bitmap> OFFStatusBackground { get; set; }
        //背景关闭
        public Dictionary<int, Bitmap> OFFClickBackgroundImageList { get; set; }

        /// <summary>
        /// Despite its name, SetValues passes this list as the unselected background when the
        /// entity has no data, and the list below as its selected form.
        /// </summary>
        public Dictionary<int, Bitmap> OFFLineClickBackgroundImageList { get; set; }

        public Dictionary<int, Bitmap> OFFLineSelectClickBackgroundImageList { get; set; }
        /// <summary>
        /// Label1_Text and Label3_Text both store into their own field but write the same
        /// lblRunModel, so whichever is set last is shown.
        /// </summary>
        private string label1_text;
        private string label2_text;
        private string label3_text;
        /// <summary>
        /// True while the tile is selected. inDoorBtn_Click toggles it, and ClickAll sets it
        /// directly.
        /// </summary>
        private bool clickFlag = false;
        private bool initFlag = false;

        /// <summary>
        /// Language texts keyed by the part of a language key after its first underscore, filled by
        /// SetLanguageValue. SetValues looks up run modes as the strings "0" to "5", and also
        /// "lock" and "unlock". A missing lock or unlock entry throws, and the outer catch in
        /// SetValues then skips the rest of that update.
        /// </summary>
        public Hashtable dicname = new Hashtable();
        /// <summary>
        /// Set only by the second constructor. When true, clicks change nothing and Load gives
        /// inDoorBtn the default cursor.
        /// </summary>
        bool isHistory = false;
        /// <summary>
        /// False until SetValues first swaps image sets. It lets the first update after
        /// construction apply a set even when last_datahave already matches.
        /// </summary>
        bool isChangeState = false;
        /// <summary>
        /// Holds the int of the E_InDoorModel the tile was built with. It is set before the lookup,
        /// so it keeps the requested key even when ShowBackground fell back to key 0, and SetValues
        /// reuses it to key every later image swap.
        /// </summary>
        int index = 0;
        /// <summary>
        /// Starts at -1 so the first online update differs from any clamped mode 0 to 5 and takes
        /// the mode-changed branch.
        /// </summary>
        int last_runModel = -1;
        /// <summary>
        /// The DataHave value seen on the last update that changed images. Comparing against it
        /// detects the unit going offline or coming back online.
        /// </summary>
        bool last_datahave = false;
        /// <summary>
        /// The clamped run mode from the most recent online update.
        /// </summary>
        int SysInDoorRM = -1;
        /// <summary>
        /// The getter copies inDoorBtn into inDoor_Button before returning it. The setter only
        /// swaps the field references: it does not add the new panel to Controls or attach the
        /// Click handler.
        /// </summary>
        public System.Windows.Forms.Panel InDoorButton
        {
            get
            {
                return this.inDoor_Button = this.inDoorBtn;
            }
            set
            {
                this.inDoor_Button = value;
                this.inDoorBtn = this.inDoor_Button;
            }
        }
        /// <summary>
        /// Hiding and re-showing the control forces it to be redrawn at its new position.
        /// base.OnLocationChanged is not called, so the LocationChanged event is not raised to
        /// subscribers.
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            this.Visible = false;
            this.Visible = true;
        }
        /// <summary>
        /// Sets lblRunModel's text, the same label as Label3_Text. SetValues later overwrites it
        /// with the mode text.
        /// </summary>
        public string Label1_Text
        {
            set
            {
                this.label1_text = value;
                this.lblRunModel.Text = this.label1_text;
            }
            get { return this.label1_text; }
        }
        public string Label2_Text
        {
            set
            {
                this.label2_text = value;
                this.label102.Text = this.label2_text;
            }
            get { return this.label2_text; }
        }
        /// <summary>
        /// Writes lblRunModel, like Label1_Text.
        /// </summary>
        public string Label3_Text
        {
            set
            {
                this.label3_text = value;
                this.lblRunModel.Text = this.label3_text;
            }
            get { return this.label3_text; }
        }
        private Image backgroundImage;
        private Image clickBackgroundImage;
        private System.Drawing.Color label1_color = System.Drawing.Color.Black;
        private System.Drawing.Color label2_color = System.Drawing.Color.Black;
        private System.Drawing.Color label3_color = System.Drawing.Color.Black;

        /// <summary>
        /// Sets lblRunModel's BackColor, as Label3Color does. SetValues changes only ForeColor, so
        /// these background colours persist.
        /// </summary>
        public System.Drawing.Color Label1Color
        {
            get { return this.label1_color; }
            set
            {
                this.label1_color = value;
                this.lblRunModel.BackColor = this.label1_color;
            }
        }
        public System.Drawing.Color Label2Color
        {
            get { return this.label2_color; }
            set
            {
                this.label2_color = value;
                this.label102.BackColor = this.label2_color;
            }
        }
        public System.Drawing.Color Label3Color
        {
            get { return this.label3_color; }
            set
            {
                this.label3_color = value;
                this.lblRunModel.BackColor = this.label3_color;
            }
        }

        /// <summary>
        /// Key under which this tile is stored in G_SelectSystemInDoorList. The constructors do not
        /// set it, so it must be assigned before clicks. For SetValues to detect selection, it must
        /// equal inDoorEntity.Address.ToString().
        /// </summary>
        private string _address;
        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }
        /// <summary>
        /// Builds a normal, non-history tile. stradd is shown in lblAddress and strHP in label102.
        /// </summary>
        public SystemInDoorW(Dictionary<int, Bitmap> backgroundImageList,
            Dictionary<int, Bitmap> clickbackgroundImageList, 
            Dictionary<int, Bitmap> listoff,
            Dictionary<int, Bitmap> listoffSelect,
            Dictionary<int, Bitmap> listoffline,
            Dictionary<int, Bitmap> listofflineselect,
            E_InDoorModel inDoorEnum,string stradd,string strHP)
        {
            // InitializeComponent must come first, because every label and inDoorBtn is created
            // there.
            InitializeComponent();
            this.isChangeState = false;
            this.ONbackgroundImageList = backgroundImageList;
            this.ClickbackgroundImageList = clickbackgroundImageList;

            this.OFFStatusBackground = listoff;
            this.OFFClickBackgroundImageList = listoffSelect;

            this.OFFLineClickBackgroundImageList = listoffline;
            this.OFFLineSelectClickBackgroundImageList = listofflineselect;

            // Applies the running-unit pair and records index from inDoorEnum. Every later image
            // swap in SetValues uses this index.
            ShowBackground(backgroundImageList, this.ClickbackgroundImageList, inDoorEnum);
            // Replaces the designer sample texts on the six live labels with "--". Address and HP
            // are written afterwards because SetInitValues leaves lblAddress and label102 alone.
            this.SetInitValues();   // 添加初始化值
            this.lblAddress.Text = stradd;
            this.label102.Text = strHP;
            this.initFlag = true;
        }

        /// <summary>
        /// Same as the first constructor but also records ishistory. isChangeState is not reset
        /// here, but it is already false by default.
        /// </summary>
        public SystemInDoorW(Dictionary<int, Bitmap> backgroundImageList, 
                            Dictionary<int, Bitmap> clickbackgroundImageList,
                            Dictionary<int, Bitmap> listoff,
                            Dictionary<int, Bitmap> listoffSelect,
                            Dictionary<int, Bitmap> listoffline,
                            Dictionary<int, Bitmap> listofflineselect,
                            E_InDoorModel inDoorEnum, bool ishistory,string stradd,string strHP)
        {
            InitializeComponent();
            this.ONbackgroundImageList = backgroundImageList;
            this.ClickbackgroundImageList = clickbackgroundImageList;

            this.OFFStatusBackground = listoff;
            this.OFFClickBackgroundImageList = listoffSelect;

            this.OFFLineClickBackgroundImageList = listoffline;
            this.OFFLineSelectClickBackgroundImageList = listofflineselect;

            this.isHistory = ishistory;
            ShowBackground(backgroundImageList, this.ClickbackgroundImageList, inDoorEnum);
            this.SetInitValues();   // 添加初始化值
            this.initFlag = true;
            this.lblAddress.Text = stradd;
            this.label102.Text = strHP;
        }
        /// <summary>
        /// Picks the unselected and selected background from two dictionaries by the int of
        /// inDoorEnum and shows the unselected one. Either dictionary may be null, and then its
        /// image is left as it was.
        /// </summary>
        private void ShowBackground(Dictionary<int, Bitmap> backgroundImageList, Dictionary<int, Bitmap> clickbackgroundImageList,E_InDoorModel inDoorEnum)
        {
            if (backgroundImageList != null)
            {
                try
                {
                    // Stored before the lookup, so the field keeps the requested value even if the
                    // catch below falls back.
                    this.index = (int)inDoorEnum;
                    //根据运行模式显示图片
                    this.backgroundImage = backgroundImageList.First(p => p.Key == this.index).Value;
                    this.inDoorBtn.BackgroundImage = backgroundImageList.First(p => p.Key == this.index).Value;
                }
                catch (Exception)
                {
                    // First throws InvalidOperationException when no key matches, and the catch
                    // then uses key 0. If key 0 is also absent, the exception leaves this method.
                    this.backgroundImage = backgroundImageList.First(p => p.Key == 0).Value;
                    this.inDoorBtn.BackgroundImage = backgroundImageList.First(p => p.Key == 0).Value;
                }
            }
            //点击显示图片
            if (clickbackgroundImageList != null)
            {
                try
                {
                    // A local copy shadows the field, so the selected-image lookup never changes
                    // this.index.
                    int index = (int)inDoorEnum;
                    this.clickBackgroundImage = clickbackgroundImageList.First(o => o.Key == index).Value;
                }
                catch (Exception)
                {
                    this.clickBackgroundImage = clickbackgroundImageList.First(o => o.Key == 0).Value;
                }
            }
        }
        /// <summary>
        /// 当主机执行点击（选择）手动操作时，如果导购看屏就会被影响导致显示停机。故添加此函数，主机点击操作时调用。
        /// </summary>
        /// <param name="check_flag"></param>
        public void ClickAll(bool check_flag)
        {
            // Sets state directly instead of toggling. The ContainsKey checks make repeated calls
            // with the same flag leave the list unchanged. Selecting always sends NoSelectODUInfo,
            // whatever the list size, and deselecting sends no ODU message.
            if (check_flag)//选中
            {
                this.clickFlag = true;
                this.inDoorBtn.BackgroundImage = this.clickBackgroundImage;
                // Duplicate keys would make Dictionary.Add throw, hence the check.
                bool isExist = PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(this._address);//三系统专用室内机列表
                if (!isExist) PubParameterUnit.G_SelectSystemInDoorList.Add(this._address, this);
                //发送跟主机室内机相关的消息
                PublicAPI.NoSelectODUInfo();
            }
            else
            {
                this.clickFlag = false;
                this.inDoorBtn.BackgroundImage = this.backgroundImage;
                bool isExist = PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(this._address);
                if (isExist) PubParameterUnit.G_SelectSystemInDoorList.Remove(this._address);
            }
            //三系统更新导购界面设定温度值与界面管脚开关信息
            PublicAPI.SystemUpdateInDoorSettingTemp();
        }
        //发送系统室内机信息
        private void SendMessageInDoorInfo()
        {
            // Branches on how many tiles are selected after this click. With 1, that tile's key
            // goes to SelectODUInfo; with 0 or 2, NoSelectODUInfo is sent; with 3 or more, nothing
            // is sent. Example: A and B are selected and B is clicked off, leaving a count of 1,
            // so SelectODUInfo("A") runs.
            if (PubParameterUnit.G_SelectSystemInDoorList.Count == 1)//如果是一个则显示可单独设定室内机的信息
            {
                //发送选中的地址
                PublicAPI.SelectODUInfo(PubParameterUnit.G_SelectSystemInDoorList.First().Key);
            }
            else if (PubParameterUnit.G_SelectSystemInDoorList.Count <= 2)//发送为空
            {
                PublicAPI.NoSelectODUInfo();
            }
        }
        /// <summary>
        /// 室内机按钮点击
        /// </summary>
        public void inDoorBtn_Click(object sender, EventArgs e)
        {
            // History tiles skip the whole handler, so neither the image nor the shared list
            // changes.
            if (!this.isHistory)
            {
                if (this.clickFlag)
                {
                    // Deselect path. It restores the unselected image, removes the key, reports
                    // the new count, and then calls SystemUnSelectAll.
                    this.clickFlag = false;
                    this.inDoorBtn.BackgroundImage = this.backgroundImage;
                    bool isExist = PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(this._address);
                    if (isExist) PubParameterUnit.G_SelectSystemInDoorList.Remove(this._address);
                    SendMessageInDoorInfo();
                    PublicAPI.SystemUnSelectAll();
                }
                else
                {
                    // Select path. It shows the selected image and adds this tile under _address
                    // before reporting the count.
                    this.clickFlag = true;
                    this.inDoorBtn.BackgroundImage = this.clickBackgroundImage;
                    bool isExist = PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(this._address);
                    if (!isExist) PubParameterUnit.G_SelectSystemInDoorList.Add(this._address, this);
                    SendMessageInDoorInfo();
                }
                //三系统更新导购界面设定温度值与界面管脚开关信息
                PublicAPI.SystemUpdateInDoorSettingTemp();
            }
        }

        //设置label信息
        public void SetValues(InDoorEntity inDoorEntity)
        {
            // Offline update: the entity has no data, so the live labels go back to "--" and the
            // offline image pair is used.
            if (!inDoorEntity.DataHave)
            {
                this.SetInitValues();//初始化
                // The swap happens on the first swap of the tile's life, or when the data state
                // differs from the last one seen. Repeated offline updates therefore do not reload
                // images.
                if ((!this.isChangeState) || (!inDoorEntity.DataHave.Equals(this.last_datahave)))
                {
                    this.isChangeState = true;
                    // The offline list passed first becomes the unselected image, and
                    // OFFLineSelectClickBackgroundImageList becomes the selected one, both keyed
                    // by index.
                    this.ShowBackground(this.OFFLineClickBackgroundImageList, this.OFFLineSelectClickBackgroundImageList, (Model.Enum.E_InDoorModel)this.index);
                }
                // If the tile is selected, it shows the offline selected image. When the key is
                // missing, the empty catch keeps whatever image was shown.
                if (PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(inDoorEntity.Address.ToString()))
                {
                    try
                    {
                        this.inDoorBtn.BackgroundImage = this.OFFLineSelectClickBackgroundImageList.First(p => p.Key == this.index).Value;
                    }
                    catch (Exception) { }
                }
                // Records false so the next online update sees a DataHave change.
                this.last_datahave = inDoorEntity.DataHave;
            }
            else
            {
                try
                {
                    // Online update: texts and colours follow the entity.
                    int runModel = 0;
                    //室内机运行模式处理
                    try
                    {
                        // Modes outside 0 to 5 are clamped to 0. For example, RunModel 7 becomes 0
                        // and gets the stopped treatment: grey text and the OFF images.
                        if ((inDoorEntity.RunModel < 0) || (inDoorEntity.RunModel > 5)) { runModel = 0; this.SysInDoorRM = 0; }
                        else { runModel = inDoorEntity.RunModel; this.SysInDoorRM = inDoorEntity.RunModel; }
                        string strrm = "--";
                        Color colorText = Color.Black;
                        // Mode text colour: 0 is grey, 1 black, 2 and 5 DodgerBlue, 3 orange, 4
                        // SystemColors.Desktop.
                        if (runModel == 0)//显示停机
                        {
                            colorText = SystemColors.ActiveBorder;
                        }
                        else if (runModel == 1)//送风
                        {
                            colorText = Color.Black;
                        }
                        else if (runModel == 2)//制热
                        {
                            colorText = Color.DodgerBlue;
                        }
                        else if (runModel == 3)//制冷
                        {
                            colorText = Color.FromArgb(247, 148, 29);
                        }
                        else if (runModel == 4)//除湿室内机与能交换室内机
                        {
                            colorText = SystemColors.Desktop;
                        }
                        else if (runModel == 5)//加湿器
                        {
                            colorText = Color.DodgerBlue;
                        }                      
                        try
                        {
                             // The Hashtable indexer returns null for a missing key, so ToString
                             // throws and the catch shows "--". A stored "WIND" is shown as "FAN".
                             strrm = this.dicname[runModel.ToString()].ToString();
                            if (strrm.Equals("WIND")) strrm = "FAN";
                        }
                        catch (Exception)
                        {
                            strrm = "--";
                        }
                        this.lblRunModel.Text = strrm;
                        this.lblRunModel.ForeColor = colorText;
                    }
                    catch (Exception)
                    {
                        // Reached only if something outside the inner lookup fails; the mode label
                        // then shows "--" in red.
                        this.lblRunModel.Text = "--";
                        this.lblRunModel.ForeColor = Color.Red;
                    }
                    //室内机房间温度
                    if (string.IsNullOrEmpty(inDoorEntity.T1))
                        this.label103.Text = "--";
                    else
                        this.label103.Text = inDoorEntity.T1;
                    //设定温度
                    if (string.IsNullOrEmpty(inDoorEntity.SetTemperature))
                        this.label104.Text = "--";
                    else
                        this.label104.Text = inDoorEntity.SetTemperature;

                    //错误代码
                    string strecode;
                    // FP is kept in strecode because its colour is decided after the image
                    // branches below.
                    strecode = inDoorEntity.FP;
                    if (string.IsNullOrEmpty(strecode))
                        this.label105.Text = "--";
                    else
                        this.label105.Text = strecode;
                    //风机转速
                    string strfanSpeed;
                    strfanSpeed = inDoorEntity.WSP;
                    if (string.IsNullOrEmpty(strfanSpeed))
                        this.label106.Text = "--";
                    else
                        this.label106.Text = strfanSpeed;
                    //室内机锁
                    if ((inDoorEntity.RCL == "1") || (inDoorEntity.XYEL == "1"))
                        this.lblLock.Text = this.dicname["lock"].ToString();
                    else
                        this.lblLock.Text = this.dicname["unlock"].ToString();

                    // Taken when the clamped mode differs from the previous one, which includes
                    // the first online update because last_runModel starts at -1.
                    if (!last_runModel.Equals(runModel))
                    {
                        // Inside this branch lastStatus is always true, so the conditions at the
                        // image swaps below always hold and a mode change always reloads the image
                        // set.
                        bool lastStatus = !(last_runModel.Equals(runModel));
                        last_runModel = runModel;
                        // Mode 0 uses the OFF pair and turns all eleven labels grey, including
                        // lblRunModel and label105.
                        if (runModel == 0)//停机
                        {
                            if (!(!lastStatus && this.isChangeState) || (!inDoorEntity.DataHave.Equals(this.last_datahave)))
                            {
                                this.isChangeState = true;
                                this.ShowBackground(this.OFFStatusBackground, this.OFFClickBackgroundImageList, (Model.Enum.E_InDoorModel)this.index);
                            }
                            // Reapplies the selected form after ShowBackground has put the
                            // unselected image on a selected tile.
                            if (PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(inDoorEntity.Address.ToString()))
                            {
                                try
                                {
                                    this.inDoorBtn.BackgroundImage = this.OFFClickBackgroundImageList.First(p => p.Key == this.index).Value;
                                }
                                catch (Exception) { }
                            }
                            this.lblRunModel.ForeColor =
                            this.label102.ForeColor =
                            this.label103.ForeColor =
                            this.label104.ForeColor =
                            this.label105.ForeColor =
                            this.label106.ForeColor =
                            this.lblLock.ForeColor =
                            this.lblAddress.ForeColor =
                            this.SysIDURoomTemp.ForeColor =
                            this.SysIDUSettingTemp.ForeColor =
                            this.SysIDUFaultCode.ForeColor = SystemColors.ActiveBorder;
                       this.last_datahave = inDoorEntity.DataHave;
                        }
                        else
                        {
                            // Modes 1 to 5 use the ON pair. Labels turn black except lblRunModel,
                            // which keeps its mode colour, and label105, which is coloured after
                            // this.
                            if (!(!lastStatus && this.isChangeState) || (!inDoorEntity.DataHave.Equals(this.last_datahave)))
                            {
                                this.isChangeState = true;
                                this.ShowBackground(this.ONbackgroundImageList, this.ClickbackgroundImageList, (Model.Enum.E_InDoorModel)this.index);
                            }
                            if (PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(inDoorEntity.Address.ToString()))
                            {
                                try
                                {
                                    this.inDoorBtn.BackgroundImage = this.ClickbackgroundImageList.First(o => o.Key == this.index).Value;
                                }
                                catch (Exception) { }
                            }
                            this.label102.ForeColor =
                            this.label103.ForeColor =
                            this.label104.ForeColor =
                            this.label106.ForeColor =
                            this.lblLock.ForeColor =
                            this.lblAddress.ForeColor =
                            this.SysIDURoomTemp.ForeColor =
                            this.SysIDUSettingTemp.ForeColor =
                            this.SysIDUFaultCode.ForeColor = Color.Black;
                            this.last_datahave = inDoorEntity.DataHave;
                        }
                    }
                    else if (last_runModel.Equals(runModel) && (!inDoorEntity.DataHave.Equals(this.last_datahave)))
                    {
                        // Same mode as before, but DataHave differs from last_datahave. This
                        // happens when the unit comes back online in the mode it last reported,
                        // for example mode 3, then offline, then mode 3 again.
                        if (runModel == 0)//停机
                        {
                            // DataHave differs here, so this condition always holds and the image
                            // set is always reapplied.
                            if ((!this.isChangeState) || (!inDoorEntity.DataHave.Equals(this.last_datahave)))
                            {
                                this.isChangeState = true;
                                this.ShowBackground(this.OFFStatusBackground, this.OFFClickBackgroundImageList, (Model.Enum.E_InDoorModel)this.index);
                            }
                            if (PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(inDoorEntity.Address.ToString()))
                            {
                                try
                                {
                                    this.inDoorBtn.BackgroundImage = this.OFFClickBackgroundImageList.First(p => p.Key == this.index).Value;
                                }
                                catch (Exception) { }
                            }
                            this.lblRunModel.ForeColor =
                            this.label102.ForeColor =
                            this.label103.ForeColor =
                            this.label104.ForeColor =
                            this.label105.ForeColor =
                            this.label106.ForeColor =
                            this.lblLock.ForeColor =
                            this.lblAddress.ForeColor =
                            this.SysIDURoomTemp.ForeColor =
                            this.SysIDUSettingTemp.ForeColor =
                            this.SysIDUFaultCode.ForeColor = SystemColors.ActiveBorder;
                            this.last_datahave = inDoorEntity.DataHave;
                        }
                        else
                        {
                            if ((!this.isChangeState) || (!inDoorEntity.DataHave.Equals(this.last_datahave)))
                            {
                                this.isChangeState = true;
                                this.ShowBackground(this.ONbackgroundImageList, this.ClickbackgroundImageList, (Model.Enum.E_InDoorModel)this.index);
                            }
                            if (PubParameterUnit.G_SelectSystemInDoorList.ContainsKey(inDoorEntity.Address.ToString()))
                            {
                                try
                                {
                                    this.inDoorBtn.BackgroundImage = this.ClickbackgroundImageList.First(o => o.Key == this.index).Value;
                                }
                                catch (Exception) { }
                            }
                            this.label102.ForeColor =
                            this.label103.ForeColor =
                            this.label104.ForeColor =
                            this.label106.ForeColor =
                            this.lblLock.ForeColor =
                            this.lblAddress.ForeColor =
                            this.SysIDURoomTemp.ForeColor =
                            this.SysIDUSettingTemp.ForeColor =
                            this.SysIDUFaultCode.ForeColor = Color.Black;
                       this.last_datahave = inDoorEntity.DataHave;
                        }
                    }
                    // Runs after both branches, so it overrides label105's colour. A null code is
                    // grey. Any code other than "00" is red, including an empty string that is
                    // shown as "--". "00" is black while running and grey in mode 0.
                    if (strecode == null)
                        this.label105.ForeColor = SystemColors.ActiveBorder;
                    else
                    {
                        if (!strecode.Equals("00"))
                            this.label105.ForeColor = Color.Red;
                        else
                        {
                            if (runModel != 0)
                                this.label105.ForeColor = Color.Black;
                            else
                                this.label105.ForeColor = SystemColors.ActiveBorder;
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Resets the six labels fed by SetValues. label102, lblAddress and the three caption
        /// labels keep their text.
        /// </summary>
        private void SetInitValues()
        {
            this.lblRunModel.Text = "--";
            this.label103.Text = "--";
            this.label104.Text = "--";
            this.label105.Text = "--";
            this.label106.Text = "--";
            this.lblLock.Text = "--";
        }

        /// <summary>
        /// Copies entries whose keys contain "lblrunmodel" or "lbllock" into dicname under the text
        /// after the first underscore; for example, a key "lbllock_unlock" is stored as "unlock".
        /// Hashtable.Add throws on a duplicate key, so a second call carrying the same entries
        /// throws. A matching key without an underscore throws IndexOutOfRangeException.
        /// </summary>
        public void SetLanguageValue(Hashtable ht)
        {
            foreach (DictionaryEntry item in ht)
            {
                if (item.Key.ToString().Contains(this.lblRunModel.Name.ToLower()) ||
                    item.Key.ToString().Contains(this.lblLock.Name.ToLower()))
                    this.dicname.Add(item.Key.ToString().Split('_')[1], item.Value);
            }
            // Caption keys are the lowercased control names, such as "sysiduroomtemp". A missing
            // key gives null, and the label then shows no text.
            this.SysIDURoomTemp.Text = (string)ht[this.SysIDURoomTemp.Name.ToLower()];
            this.SysIDUSettingTemp.Text = (string)ht[this.SysIDUSettingTemp.Name.ToLower()];
            this.SysIDUFaultCode.Text = (string)ht[this.SysIDUFaultCode.Name.ToLower()];
        }
        /// <summary>
        /// 异常代码列表
        /// </summary>
        private void label105_Click(object sender, EventArgs e)
        {
            // A mouse-raised Click carries MouseEventArgs. A right click does nothing, and any
            // other button passes the label's current text, the fault code or "--", to
            // DisplayCodeList.
            System.Windows.Forms.MouseEventArgs mouseEventArgs = (System.Windows.Forms.MouseEventArgs)e;
            //如果是右键
            if (mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Right)
            {
            }
            else
                PublicAPI.DisplayCodeList(((System.Windows.Forms.Label)sender).Text);
        }

        /// <summary>
        /// History tiles show the default cursor over inDoorBtn, while the designer gives the
        /// control itself the Hand cursor.
        /// </summary>
        private void SystemInDoorW_Load(object sender, EventArgs e)
        {
            if (this.isHistory) this.inDoorBtn.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
