using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.IO;
using Model.Entity;
using Model.Enum;
using System.Drawing;
using CommonUnit.LogUnit;
using RefriCycleUnit.Common;
using System.Data;
using RefriSystemUnit;

namespace CommonUnit.ControlUnit.Language
{
    ///<summary>
    /// 语种类
    ///</summary>
    public class LanguageUnit
    {
         /// <summary>
         /// Set by subInitChartCommonParameter once its lookup in G_XML_HH runs without an
         /// exception; nothing in this class sets it back to false, so after that the method
         /// returns at once.
         /// </summary>
         private static bool boolChartTabelInit = false;
        #region 字段属性

        /// <summary>
        /// Language identifier read from LanguageDefine.xml; it picks the
        /// AppResource_&lt;lang&gt;.xml file and the error-text area, and stays null until
        /// SetInitLanguage or SetInitLanguageByWPF runs with flag true.
        /// </summary>
        public static string G_Lang = null;//默认语言

        /// <summary>
        /// One Languages entry per Item in the "Languages" area of AppConfig.xml, kept in file
        /// order.
        /// </summary>
        public static List<Languages> G_LanguageList = null;//语种列表

        /// <summary>
        /// Maps lower-cased control names to either a string or a nested Hashtable of item texts,
        /// plus an optional "FontSize" key; each SetInitLanguage call swaps in a new table for one
        /// form.
        /// </summary>
        public static Hashtable G_XML_HH = null;    //语言文件的窗体哈希表

        /// <summary>
        /// Maps error codes, as written in Error_Language.xml, to message texts for the current
        /// language; GetLanguageErrorMessage reads it.
        /// </summary>
        public static Hashtable G_ErrorCode_HH = null;//错误代码的语言哈希表

        #endregion

        #region 私有方法

        /// <summary>
        /// 读取配置文件，获取默认语种
        /// </summary>
        /// <returns>默认语种标识符</returns>
        private static string ReadDefaultLanguage()
        {
            // Any failure here, including a missing file or unparsable XML, is logged and replaced
            // by the exception thrown in the catch below.
            try
            {
                // The path is relative, so it is resolved against the process's current directory,
                // not the executable's folder.
                XmlTextReader defaultReader = new XmlTextReader(
                  "Language/LanguageDefine.xml");
                // With a null resolver the reader does not fetch external resources the document
                // refers to, such as a DTD.
                defaultReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();//定义一个dom解析器doc
                doc.Load(defaultReader);
                XmlNode root = doc.DocumentElement;//得到文档的根节点
                // The relative XPath matches only a DefaultLanguage element that is a direct child
                // of the root element.
                XmlNode modeLang = root.SelectSingleNode("DefaultLanguage");
                // "ZH" is used when the file has no DefaultLanguage node; a missing or malformed
                // file still throws.
                string ret = "ZH";
                if (modeLang != null)
                    ret = modeLang.InnerText;
                defaultReader.Close();
                return ret;//得到XML中配置的默认语种
            }
            catch (Exception ex)
            {
                // The original exception goes only to the log; callers get a new exception with a
                // fixed message and no inner exception.
                Logs.LogInfo("语种ReadDefaultLanguage异常", ex);
                throw new Exception("配置文件错误!");
            }


        }

        /// <summary>
        /// 写配置文件，保存默认语种
        /// </summary>
        /// <param name="lang">默认语种标识符</param>
        public static void WriteDefaultLanguage(string lang)
        {
            try
            {
                // ReadXml infers tables from the element layout; the code expects a table named
                // "Language" with a "DefaultLanguage" column and at least one row, otherwise the
                // indexing below throws and the catch reports a configuration error.
                DataSet ds = new DataSet();
                ds.ReadXml("Language/LanguageDefine.xml");
                DataTable dt = ds.Tables["Language"];
                // Only the first row of the "Language" table is changed; the file is rewritten in
                // full from the DataSet.
                dt.Rows[0]["DefaultLanguage"] = lang;
                // AcceptChanges commits the edited row so the DataSet holds no pending changes
                // before it is written.
                ds.AcceptChanges();
                // WriteXml in its default mode writes the data without an inline schema,
                // overwriting the file read above.
                ds.WriteXml("Language/LanguageDefine.xml");
            }
            catch (Exception ex)
            {
                // As in the reader, the cause is logged and the caller sees only the fixed
                // message.
                Logs.LogInfo("语种WriteDefaultLanguage异常", ex);
                throw new Exception("配置文件错误!");
            }


        }

        /// <summary>
        /// 读取配置文件中的语种列表
        /// </summary>
        /// <param name="lang">语言标识符</param>
        /// <returns>层级类目语言列表</returns>
        private static List<Languages> GetLanguageList(string lang)
        {
            try
            {
                // Entries are appended in document order, so the list order matches the Item order
                // in the file.
                List<Languages> list = new List<Languages>();
                XmlTextReader defaultReader = new XmlTextReader(
                   "Language/AppConfig.xml");
                defaultReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                doc.Load(defaultReader);
                XmlNode root = doc.DocumentElement;
                // The language list is always read from the "Languages" area; the lang argument is
                // not used.
                XmlNodeList nodelist = root.SelectNodes("Area[Language='Languages']/List/Item");//重点是这儿，得到节点Area[Language='Languages']的一个子节点
                foreach (XmlNode node in nodelist)
                {
                    // An Item without a name attribute gives null here, the next line throws, and
                    // the whole list fails through the outer catch.
                    XmlNode name = node.SelectSingleNode("@name");
                    string Name = name.InnerText;
                    string Text = node.InnerText;
                    // Each entry pairs the item's name attribute with its element text.
                    Languages language = new Languages(Name, Text);
                    list.Add(language);
                }
                defaultReader.Close();
                return list;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种GetLanguageList异常", ex);
                throw new Exception("配置文件错误!");
            }

        }





        /// <summary>
        /// 获取指定语言大类与指定窗体的哈希表
        /// </summary>
        /// <param name="frmName">窗体</param>
        /// <param name="lang">语种</param>
        /// <returns>窗体语言哈希表</returns>
        private static Hashtable ReadResource(string frmName, string lang)
        {
            try
            {
                // Filled with the optional "FontSize" entry and one entry per named Control of the
                // requested form.
                Hashtable formLang = new Hashtable();
                XmlTextReader defaultReader = null;
                // A language-specific file "AppResource_<lang>.xml" wins; otherwise the shared
                // AppResource.xml is used, which reads the same form nodes regardless of language.
                FileInfo custInfo = new FileInfo("Language/AppResource_" + lang + ".xml");
                // For example, lang "EN" looks for "Language/AppResource_EN.xml"; a null lang is
                // concatenated as an empty string, giving "Language/AppResource_.xml".
                if (!custInfo.Exists)
                    defaultReader = new XmlTextReader("Language/AppResource.xml");
                else
                    defaultReader = new XmlTextReader("Language/AppResource_" + lang + ".xml");
                defaultReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                doc.Load(defaultReader);
                XmlNode root = doc.DocumentElement;
                // The form name goes into the XPath unescaped, so a name containing a quote breaks
                // the query.
                XmlNodeList nodelst = root.SelectNodes("Form[Name='" + frmName + "']/Size");
                // A form with no Size node leaves "FontSize" out of the table, which the list-form
                // drop-down code below relies on only inside its own try.
                foreach (XmlNode node in nodelst)
                {
                    try
                    {
                        // A second Size node for the same form makes Add throw a duplicate-key
                        // error, failing the read.
                        formLang.Add("FontSize", node.InnerText);
                    }
                    catch (FormatException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // Control elements are read from the Controls child of the matching Form element;
                // a form name that matches no Form yields an empty table without an error.
                XmlNodeList nodelist = root.SelectNodes("Form[Name='" + frmName + "']/Controls/Control");
                foreach (XmlNode node in nodelist)
                {
                    // May be null when the Control has no name attribute; such a control ends up
                    // with no entry, because both Add calls below need the name.
                    XmlNode name = node.SelectSingleNode("@name");
                    try
                    {
                        // A Control element with child items becomes a nested table keyed by
                        // lower-cased item name; one with none throws on purpose and falls to the
                        // catch below, which stores the control's plain @text instead.
                        XmlNodeList subNodeLst = node.ChildNodes;//读取ComboBox集合
                        // ChildNodes also counts text and comment nodes, so only a Control element
                        // with no content at all reaches the plain-text branch through this throw.
                        if (subNodeLst.Count == 0)//判断是否有节点
                            throw new Exception("没有子节点");
                        Hashtable subHash = new Hashtable();
                        foreach (XmlNode subNode in subNodeLst)
                        {
                            try
                            {
                                XmlNode nameNode = subNode.SelectSingleNode("@name");
                                XmlNode textNode = subNode.SelectSingleNode("@text");
                                // Child nodes without a name attribute, including text nodes, are
                                // skipped; a child with a name but no text attribute throws here
                                // and sends the control to the plain-text branch.
                                if (nameNode != null)
                                {
                                    // Keys are lower-cased, so lookups must lower-case names too;
                                    // a repeated item name makes Add throw, and the control is
                                    // then treated as a plain text entry.
                                    subHash.Add(nameNode.InnerText.ToLower(), textNode.InnerText);
                                }
                            }
                            catch (FormatException ex)
                            {
                                throw new Exception(ex.Message);
                            }
                        }
                        // The nested table is stored under the lower-cased control name, so
                        // lookups in other methods cast this entry to Hashtable.
                        formLang.Add(name.InnerText.ToLower(), subHash);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // If the Control has no text attribute, text is null and the Add below
                            // throws a NullReferenceException, which also fails the whole read
                            // through the outer catch.
                            XmlNode text = node.SelectSingleNode("@text");
                            if (name != null)
                            {
                                // A repeated control name makes this Add throw; that is not a
                                // FormatException, so it reaches the outer catch and fails the
                                // whole read.
                                formLang.Add(name.InnerText.ToLower(), text.InnerText);
                            }
                        }
                        catch (FormatException exx)
                        {
                            throw new Exception(exx.Message);
                        }
                    }
                }
                defaultReader.Close();
                // The returned table is a new object on each call; SetInitLanguage stores it in
                // G_XML_HH.
                return formLang;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种ReadResource异常", ex);
                throw new Exception("配置文件错误!");
            }

        }


        /// <summary>
        /// 设置本窗体所有控件的Text属性为指定语言
        /// </summary>
        /// <param name="controls">控件集合</param>
        /// <param name="table">语言哈希表</param>
        private static void SetSubLanguageValue(Control.ControlCollection controls, Hashtable table, Form form)
        {
            // The whole walk shares one try, so an exception not handled per control stops the
            // rest of the form and is rethrown with the fixed message.
            try
            {
                string controlname = "";
                foreach (Control control in controls)
                {
                    // Controls created without a name have an empty Name, which matches none of
                    // the cases below.
                    controlname = control.Name.ToString();

                    // Exact type comparison is used, so subclasses of these containers are not
                    // descended into here.
                    if (control.GetType() == typeof(TabControl))

                        SetSubLanguageValue(control.Controls, table, form);


                    // Containers are descended into first, and processing of the container itself
                    // then goes on with the checks below, so it can still get its own Text.
                    if (control.GetType() == typeof(Panel))

                        SetSubLanguageValue(control.Controls, table, form);

                    if (control.GetType() == typeof(TableLayoutPanel))

                        SetSubLanguageValue(control.Controls, table, form);
                    if (control.GetType() == typeof(TabPage))

                        SetSubLanguageValue(control.Controls, table, form);

                    // Every top-level item must be a ToolStripMenuItem, since the foreach casts
                    // each one; any other item type makes the cast throw and aborts the form.
                    if (control.GetType() == typeof(MenuStrip))
                    {
                        MenuStrip menuStrip = (MenuStrip)control;
                        foreach (ToolStripMenuItem item in menuStrip.Items)
                        {
                            // Drop-down items are translated before the top-level item's own text
                            // is set.
                            SetSubMenuLanguageValue(item, G_XML_HH);
                            // Items are looked up through G_XML_HH, not the table parameter; a
                            // name missing from the file sets the text to null.
                            item.Text = (string)G_XML_HH[item.Name.ToLower()];
                        }
                    }

                    try
                    {
                        // The match is exact and case-sensitive, so only controls named exactly as
                        // in these cases fill the search lists.
                        switch (controlname)
                        {
                            case "sLabAddress":
                                // The sLab* entries hold comma-separated lists stored globally for
                                // the history search drop-downs; a missing key throws and is only
                                // logged, leaving the earlier arrays in place.
                                PubParameterUnit.G_SearchHisStrAddress = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                // For a text "A,B,C" the stored array is { "A", "B", "C" }; an
                                // empty text gives a one-element array holding an empty string.
                                break;
                            case "sLabSYS":
                                PubParameterUnit.G_SearchHisSYS_StrArray = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                break;
                            case "sLabODU":
                                PubParameterUnit.G_SearchHisODU_StrArray = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                // The RHS and RB outdoor lists are read when the "sLabODU" control
                                // is found, so they load only on forms that contain that control.
                                PubParameterUnit.G_SearchHisRHSODU_StrArray = ((string)G_XML_HH["sLabRHSODU".ToLower()]).Split(',');
                                PubParameterUnit.G_SearchHisRBODU_StrArray = ((string)G_XML_HH["sLabRBODU".ToLower()]).Split(',');
                                break;
                            case "sLabIDU":
                                PubParameterUnit.G_SearchHisIDU_StrArray = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                break;
                            case "sLabMS":
                                PubParameterUnit.G_SearchHisMS_StrArray = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logs.LogInfo("历史窗体搜索功能下拉菜单参数多语言读取异常", ex);
                    }

                    // This check uses "LabODU" with a capital L, which none of the "sLab" cases
                    // above match, so both can run on different controls.
                    if (controlname == "LabODU")
                    {
                        try
                        {
                            PubParameterUnit.G_ConfigFrmODU_StrArray = ((string)G_XML_HH["labodu"]).Split(',');
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("高级设定窗体外机参数多语言异常", ex);
                        }
                    }

                    if (controlname == "LabIDU")
                    {
                        try
                        {
                            // Like the outdoor list, a missing "labidu" entry is only logged and
                            // the earlier array stays in place.
                            PubParameterUnit.G_ConfigFrmIDU_StrArray = ((string)G_XML_HH["labidu"]).Split(',');
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("高级设定窗体内机参数多语言异常", ex);
                        }
                    }
                    #region
                    // Unlike the blocks above, these lookups have no try of their own; a missing
                    // grid entry throws, and the outer catch stops the whole form.
                    if (control.GetType() == typeof(DataGridView))
                    {
                        if (control.Name == "system_dgv")
                        {
                            PubParameterUnit.G_ListDataSYS_StrArray = ((string)G_XML_HH["system_dgv"]).Split(',');
                            // The "system_dgv" grid needs a second entry, "system_dgvxdl", whose
                            // list is stored separately.
                            PubParameterUnit.G_ListDataSYS_StrArrayByXDL = ((string)G_XML_HH["system_dgvxdl"]).Split(',');
                        }
                        if (control.Name == "outdoor_dgv")
                        {
                            PubParameterUnit.G_ListDataODU_StrArray = ((string)G_XML_HH["outdoor_dgv"]).Split(',');
                            // The grid's column titles are shifted one place right by putting an
                            // empty string at index 0; for "A,B" the array becomes { "", "A", "B"
                            // }, so consumers index titles from 1.
                            string[] arrODU = new string[] { "" };
                            List<string> lisODU = arrODU.ToList<string>();
                            // Count() here is the LINQ count over the array, equal to its Length.
                            for (int i = 0; i < PubParameterUnit.G_ListDataODU_StrArray.Count(); i++)
                            {
                                lisODU.Add(PubParameterUnit.G_ListDataODU_StrArray[i]);
                            }
                            PubParameterUnit.G_ListDataODU_StrArray = lisODU.ToArray();
                        }
                        if (control.Name == "indoor_dgv")
                        {
                            PubParameterUnit.G_ListDataIDU_StrArray = ((string)G_XML_HH["indoor_dgv"]).Split(',');
                            string[] arrIDU = new string[] { "" };
                            List<string> lisIDU = arrIDU.ToList<string>();
                            for (int i = 0; i < PubParameterUnit.G_ListDataIDU_StrArray.Count(); i++)
                            {
                                lisIDU.Add(PubParameterUnit.G_ListDataIDU_StrArray[i]);
                            }
                            PubParameterUnit.G_ListDataIDU_StrArray = lisIDU.ToArray();
                        }
                        if (control.Name == "ms_dgv")
                        {
                            PubParameterUnit.G_ListDataMS_StrArray = ((string)G_XML_HH["ms_dgv"]).Split(',');
                            string[] arrMS = new string[] { "" };
                            List<string> lisMS = arrMS.ToList<string>();
                            for (int i = 0; i < PubParameterUnit.G_ListDataMS_StrArray.Count(); i++)
                            {
                                lisMS.Add(PubParameterUnit.G_ListDataMS_StrArray[i]);
                            }
                            PubParameterUnit.G_ListDataMS_StrArray = lisMS.ToArray();
                        }

                    }


                    if (control.GetType() == typeof(DataGridView))
                    {
                        if (control.Name == "diagnosisResult_dgv")
                        {
                            DataGridView dgv = (DataGridView)control;
                            // The one-element array is replaced on the next line by the split
                            // translation.
                            string[] arrTitle = new string[] { "" };
                            arrTitle = ((string)G_XML_HH["diagnosisresult_dgv"]).Split(',');
                            // Headers are assigned by position, so the translated list's order
                            // must match the grid's column order.
                            for (int i = 0; i < dgv.ColumnCount; i++)
                            {
                                dgv.Columns[i].HeaderText = arrTitle[i];
                            }
                            // The translated string must hold ColumnCount + 3 comma-separated
                            // entries: one header per column, then texts for cells (1,0), (1,8)
                            // and (1,9). With 4 columns, entries 0 to 3 are headers and entries 4,
                            // 5 and 6 fill those cells; a shorter list throws and aborts the whole
                            // form.
                            dgv[1, 0].Value = arrTitle[dgv.ColumnCount];
                            dgv[1, 8].Value = arrTitle[dgv.ColumnCount + 1];
                            dgv[1, 9].Value = arrTitle[dgv.ColumnCount + 2];
                        }
                    }
                    #endregion

                    #region
                    // RefriCycleW is handled through its Tag and its own sub-table, not through
                    // the name lookup at the end of the loop.
                    if (control.GetType() == typeof(RefriCycleW))
                    {
                        try
                        {
                            // "refricyclew1" must be a nested table, from a Control element with
                            // child items; its "outdoorcb" text needs at least two comma-separated
                            // parts, for example "Outdoor,Unit" fills both switch slots.
                            Hashtable subHashs = (Hashtable)G_XML_HH["refricyclew1"];
                            string[] subStr = ((string)subHashs["outdoorcb"]).Split(',');
                            PubParameterUnit.Multilanguage_RefriCycleOduSwitch[0] = subStr[0];
                            PubParameterUnit.Multilanguage_RefriCycleOduSwitch[1] = subStr[1];

                            // The Tag names which nested table holds this control's own texts;
                            // with a null Tag only the shared switch texts above are set.
                            object objTag = control.Tag;
                            if (objTag != null)
                            {
                                Hashtable subHash = (Hashtable)G_XML_HH[objTag.ToString().ToLower()];
                                // The as cast yields null for a control that does not implement
                                // the interface, and the call below then throws into the logging
                                // catch.
                                RefriCycleUnit.InterfaceLanguageTextRefiCycle custcontrol = control as RefriCycleUnit.InterfaceLanguageTextRefiCycle;
                                custcontrol.SetLanguageValue(subHash);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("设置冷媒循环自定义控件多语言错误", ex);
                        }
                        // This call sits outside the try, so the children are walked even when the
                        // lookups above failed.
                        SetSubLanguageValue(control.Controls, table, form);
                        // Moving on to the next sibling here skips the remaining handling for
                        // this RefriCycleW.
                        continue;

                    }
                    #endregion

                    #region
                    string controlName = control.Name.ToString();
                    if (control.GetType() == typeof(RefriCycleInDoorW))//冷媒循环图室内机自定义控件的多语言处理
                    {
                        try
                        {
                            // The "autoswitchw" text of "refricycleindoorw1" must have at least
                            // two comma-separated parts, stored as the auto and auto-stop
                            // captions.
                            Hashtable subHashs1 = (Hashtable)G_XML_HH["refricycleindoorw1"];
                            string[] subStr1 = ((string)subHashs1["autoswitchw"]).Split(',');
                            PubParameterUnit.Multilanguage_RefriCycleAuto = subStr1[0];
                            PubParameterUnit.Multilanguage_RefriCycleAutoStop = subStr1[1];

                            object objTag = control.Tag;
                            if (objTag != null)
                            {
                                Hashtable subHash = (Hashtable)G_XML_HH[objTag.ToString().ToLower()];
                                RefriCycleUnit.InterfaceLanguageTextRefiCycle custcontrol = control as RefriCycleUnit.InterfaceLanguageTextRefiCycle;
                                custcontrol.SetLanguageValue(subHash);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("设置冷媒循环自定义控件多语言错误", ex);
                        }
                        // Moving on to the next sibling here skips the remaining handling, and the
                        // children of this control are not walked.
                        continue;
                    }
                    #endregion

                    #region
                    if (control.GetType() == typeof(RefriSystemW))
                    {
                        try
                        {
                            // These values go to the same two PubParameterUnit fields as the
                            // indoor control above, so the control processed last in the walk
                            // decides the captions.
                            Hashtable subHashs2 = (Hashtable)G_XML_HH["refrisystemw"];
                            string[] subStr2 = ((string)subHashs2["refrisysindoorautoswitchw"]).Split(',');
                            PubParameterUnit.Multilanguage_RefriCycleAuto = subStr2[0];
                            PubParameterUnit.Multilanguage_RefriCycleAutoStop = subStr2[1];

                            object objTag = control.Tag;
                            if (objTag != null)
                            {
                                Hashtable subHash = (Hashtable)G_XML_HH[objTag.ToString().ToLower()];
                                RefriSystemUnit.InterfaceLanguageTextRefiSys custcontrol = control as RefriSystemUnit.InterfaceLanguageTextRefiSys;
                                custcontrol.SetLanguageValue(subHash);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("设置冷媒循环自定义控件多语言错误", ex);
                        }


                        SetSubLanguageValue(control.Controls, table, form);
                        // As with RefriCycleW, the remaining handling for this control is
                        // skipped.
                        continue;
                    }
                    #endregion

                    #region
                    // A missing key gives a null title without an exception, because the Hashtable
                    // indexer returns null and a null cast to string succeeds.
                    if (control.GetType() == typeof(RefriSystemUnit.MS.RHS_MS))
                    {
                        try
                        {
                            PubParameterUnit.Multilanguage_RefriSysMSTitle = (string)G_XML_HH[control.Name.ToLower()];
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("设置冷媒循环自定义控件多语言错误", ex);
                        }

                    }
                    #endregion

                    #region
                    // All six outdoor-unit control types share the single "odu" entry for their
                    // title.
                    if (control.GetType() == typeof(RefriSystemUnit.RHS.RHS_ODU_6_10)
                      || control.GetType() == typeof(RefriSystemUnit.RHS.RHS_ODU_12_20)
                      || control.GetType() == typeof(RefriSystemUnit.RHS.RHS_ODU_20_28)
                      || control.GetType() == typeof(RefriSystemUnit.RB.RB_ODU)
                      || control.GetType() == typeof(RefriSystemUnit.RB.RB_ODU_14)
                      || control.GetType() == typeof(RefriSystemUnit.XDL.XDL_ODU))
                    {
                        try
                        {
                            PubParameterUnit.Multilanguage_RefriSysODUTitle = (string)G_XML_HH["odu"];
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("设置冷媒循环自定义控件多语言错误", ex);
                        }

                    }
                    #endregion
                    /*****************以上 系统图 switch*/
                    #region
                    if (control.GetType() == typeof(ComboBoxW))//ComboBox动态加载
                    {
                        #region 循环语种ComboBox
                        // The drop-down handling depends on the form's Name, so the same ComboBoxW
                        // gets different lists on different forms.
                        if (form.Name.Equals("frmConfigFrm"))
                        {
                            try
                            {
                                if (control.Name.Equals("unitCB"))
                                {
                                    ComboBoxW ComBox = new ComboBoxW();
                                    // The control's translated entry is a comma-separated list;
                                    // each part becomes one item, in order, after the old items
                                    // are cleared.
                                    string[] str = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                    ComBox = (ComboBoxW)control;
                                    ComBox.Items.Clear();
                                    for (int j = 0; j < str.Length; j++)
                                        ComBox.Items.Insert(j, str[j]);
                                    switch (control.Name)
                                    {
                                        case "unitCB":

                                            try
                                            {
                                                // CUnit is parsed as a list index; a non-number or
                                                // an out-of-range value falls back to the first
                                                // entry.
                                                ComBox.SelectedIndex = Int32.Parse(PubParameterUnit.G_SystemConfig.CUnit);

                                            }
                                            catch (Exception ex)
                                            {
                                                ComBox.SelectedIndex = 0;
                                            }
                                            break;
                                        case "languageCB":
                                            break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("高级设定窗体下拉菜单多语言异常", ex);
                            }

                        }

                        // Both list-data forms share this branch, so their drop-downs must use the
                        // same number of translated entries.
                        if (form.Name.Equals("H_ListDataFrm") || form.Name.Equals("M_ListDataFrm"))
                        {
                            try
                            {
                                ComboBoxW ComBox = new ComboBoxW();
                                // The address dictionary must hold an "MS" key; a missing key
                                // throws and is only logged, after Items has already been cleared.
                                string[] str = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                ComBox = (ComboBoxW)control;
                                ComBox.Items.Clear();
                                // The list's translation needs four entries when the "MS" address
                                // list has any members and three otherwise; fewer entries throw
                                // and only get logged, leaving the box empty.
                                if (PubParameterUnit.G_dicSystemAddress["MS"].Count > 0)
                                {
                                    ComBox.Items.Insert(0, str[0]);
                                    ComBox.Items.Insert(1, str[1]);
                                    ComBox.Items.Insert(2, str[2]);
                                    ComBox.Items.Insert(3, str[3]);
                                }
                                else
                                {
                                    ComBox.Items.Insert(0, str[0]);
                                    ComBox.Items.Insert(1, str[1]);
                                    ComBox.Items.Insert(2, str[2]);
                                }
                                // "FontSize" is present only when the form's XML defines a Size
                                // node; if it is absent, ToString on null throws and is logged,
                                // which also skips the selection reset below.
                                int temp = int.Parse(G_XML_HH["FontSize"].ToString());
                                // The font is rebuilt only when the size differs, keeping the
                                // family and taking the size in points from the resource.
                                if (control.Font.Size != temp)
                                {
                                    control.Font = new Font(control.Font.FontFamily, temp);
                                }
                                // Text is cleared after SelectedIndex, because setting the index
                                // writes the selected item into Text.
                                ComBox.SelectedIndex = 0;
                                ComBox.Text = "";
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("列表图下拉菜单多语言异常", ex);
                            }
                        }

                        // Both export forms get a two-item list; with fewer than two translated
                        // entries the indexing throws and is logged.
                        if (form.Name.Equals("S_ExportFileFrm") || form.Name.Equals("S_MSExportFileFrm"))
                        {
                            try
                            {
                                ComboBoxW ComBox = new ComboBoxW();
                                string[] str = ((string)G_XML_HH[control.Name.ToLower()]).Split(',');
                                ComBox = (ComboBoxW)control;
                                ComBox.Items.Clear();
                                ComBox.Items.Insert(0, str[0]);
                                ComBox.Items.Insert(1, str[1]);
                                ComBox.Text = "";
                                // Clearing Text before setting SelectedIndex leaves the second
                                // entry displayed.
                                ComBox.SelectedIndex = 1;
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("导出窗体下拉菜单多语言异常", ex);
                            }
                        }

                        // The refrigerant-cycle drop-down reuses the "outdoorcb" texts of the
                        // "refricyclew1" table, the same ones stored for RefriCycleW above.
                        if (form.Name.Equals("H_RefriCycleFrm") || form.Name.Equals("M_RefriCycleFrm"))
                        {
                            try
                            {
                                ComboBoxW ComBox = new ComboBoxW();
                                Hashtable subHashs1 = (Hashtable)G_XML_HH["refricyclew1"];
                                string[] subStr1 = ((string)subHashs1["outdoorcb"]).Split(',');
                                ComBox = (ComboBoxW)control;

                                // With an empty list the loop below adds nothing, and setting
                                // SelectedIndex to 0 throws into the logging catch.
                                int temp = ComBox.Items.Count;

                                ComBox.Items.Clear();
                                // The item count is captured before Clear so the list is rebuilt
                                // with the same length. With 3 items and texts "A,B" the result is
                                // "A", "B 2", "B 3"; the first entry is never numbered.
                                for (int i = 0; i < temp; i++)
                                {
                                    if (i == 0)
                                        ComBox.Items.Insert(i, subStr1[0]);
                                    else
                                        ComBox.Items.Insert(i, subStr1[1] + " " + (i + 1));
                                }
                                ComBox.SelectedIndex = 0;
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("冷媒循环图下拉菜单多语言异常", ex);
                            }
                        }

                        if (form.Name.Equals("H_RefriSystemFrm") || form.Name.Equals("M_RefriSystemFrm"))
                        {
                            try
                            {
                                ComboBoxW ComBox = new ComboBoxW();
                                Hashtable subHashs = (Hashtable)G_XML_HH["refrisystemw"];
                                // A single caption is used for every group; a missing
                                // "idugroupswitch" key gives null, and the items then read " 1", "
                                // 2" and so on.
                                string str1 = (string)subHashs["idugroupswitch"];
                                ComBox = (ComboBoxW)control;
                                int temp = ComBox.Items.Count;
                                ComBox.Items.Clear();
                                for (int i = 0; i < temp; i++)
                                {
                                    // Every entry is numbered from 1; with 2 items and text "G"
                                    // the list becomes "G 1", "G 2".
                                    ComBox.Items.Insert(i, str1 + " " + (i + 1));
                                }
                                ComBox.SelectedIndex = 0;
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("冷媒系统图下拉菜单多语言异常", ex);
                            }
                        }

                        #endregion

                    }
                    #endregion


                    #region
                    if (control.GetType() == typeof(TextButtonW))
                    {
                        // Each if without braces governs only the try that follows it, so each
                        // form name selects one try block.
                        if (form.Name.Equals("InletMFrm"))
                            try
                            {
                                // Only these button names are set on this form; the same
                                // TextButtonW then also enters the Tag-based branch below, which
                                // can change its texts again.
                                if (control.Name.Equals("MonitorTBW") || control.Name.Equals("HistoryTBW") || control.Name.Equals("textButtonW2") )
                                {
                                    TextButtonW textbutton = new TextButtonW();
                                    string str = (string)G_XML_HH[control.Name.ToLower()];
                                    textbutton = (TextButtonW)control;
                                    textbutton.mText = str;

                                }
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("登录窗体自定按钮单多语言异常", ex);
                            }

                        // The save and diagnosis buttons share this block on both menu forms.
                        if (form.Name.Equals("MenuFrmSave") || form.Name.Equals("MenuFrm"))
                            try
                            {
                                if (control.Name.Equals("MenuFrmSaveBtn") || control.Name.Equals("MenuFrmSaveCancelBtn") || control.Name.Equals("DiagnosisEnterBtn") || control.Name.Equals("DiagnosisCacelBtn"))
                                {
                                    TextButtonW textbutton = new TextButtonW();
                                    string str = (string)G_XML_HH[control.Name.ToLower()];
                                    textbutton = (TextButtonW)control;
                                    textbutton.mText = str;

                                }
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("诊断、导出窗体自定按钮单多语言异常", ex);
                            }

                        // The two temperature step buttons on either system-status form take their
                        // caption from their own names.
                        if (form.Name.Equals("M_SystemStatusFrm") || form.Name.Equals("H_SystemStatusFrm"))
                            try
                            {
                                if (control.Name.Equals("tempJiaTBW") || control.Name.Equals("tempJianTBW"))
                                {
                                    TextButtonW textbutton = new TextButtonW();
                                    string str = (string)G_XML_HH[control.Name.ToLower()];
                                    textbutton = (TextButtonW)control;
                                    textbutton.mText = str;

                                }
                            }
                            catch (Exception ex)
                            {
                                Logs.LogInfo("系统图窗体自定按钮单多语言异常", ex);
                            }
                    }
                    #endregion

                    // These custom controls get their texts from the sub-table named by their Tag,
                    // not by their own name, and their children are then walked with the same
                    // rules.
                    if (control.GetType() == typeof(TitleW) ||
                        control.GetType() == typeof(SystemSystemW) ||
                        control.GetType() == typeof(SystemOutDoorW) ||
                        control.GetType() == typeof(SystemInDoorW) ||
                        control.GetType() == typeof(ControlCommandsUnit) ||
                        control.GetType() == typeof(TextButtonW) ||
                        control.GetType() == typeof(AutoScrollPanel))
                    {
                        // A null Tag skips only the control's own texts; the recursion after the
                        // try still runs.
                        try
                        {
                            object objTag = control.Tag;
                            if (objTag != null)
                            {
                                Hashtable subHash = (Hashtable)G_XML_HH[objTag.ToString().ToLower()];
                                // A control of one of these types that does not implement
                                // InterfaceLanguageText makes the call below throw, which is only
                                // logged.
                                InterfaceLanguageText custcontrol = control as InterfaceLanguageText;
                                custcontrol.SetLanguageValue(subHash);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logs.LogInfo("设置自定义控件多语言错误", ex);
                        }
                        // Children are walked with the same table and form, so nested custom
                        // controls are handled the same way.
                        SetSubLanguageValue(control.Controls, table, form);
                    }
                    //非自定义控件循环multiLang_Hash的处理
                    else if (table.Contains(control.Name.ToLower()))
                    {

                        // These two combo boxes keep the lists built in the ComboBoxW branch
                        // instead of getting a single Text.
                        if (control.Name.Equals("unitCB") || control.Name.Equals("languageCB"))
                            continue;
                        // Contains is checked on table while the value is read from G_XML_HH;
                        // every call in this class passes G_XML_HH as table, so both are the same
                        // object. An entry that is a nested table makes this string cast throw and
                        // stops the form.
                        control.Text = (string)G_XML_HH[control.Name.ToLower()];
                        if (control.Name == "DiagnosisTtimeLbl")
                        {
                            // Stored so code outside this form can reuse the translated diagnosis
                            // time label.
                            PubParameterUnit.DiagnosisTimeLab = (string)G_XML_HH["diagnosisttimelbl"];
                        }
                        if (control.Name == "diagnnosisBtn")
                        {
                            PubParameterUnit.DiagnosisLab = (string)G_XML_HH["diagnnosisbtn"];
                            // The busy caption is the button text followed by "..."; for
                            // "Diagnose" it is "Diagnose...".
                            PubParameterUnit.Diagnosising = (string)G_XML_HH["diagnnosisbtn"] + "...";
                        }
                        // Stored for later use as the data-processing caption.
                        if (control.Name == "dataBtn")
                        {
                            PubParameterUnit.DataProcessLab = (string)G_XML_HH["databtn"];
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The fixed message hides which control failed; only the log holds the cause.
                Logs.LogInfo("语种SetSubLanguageValue异常", ex);
                throw new Exception("配置文件错误!");
            }


        }

        /// <summary>
        /// 假如图表底下 “室内机数量显示曲线”等的标题栏，多语言包 框框 
        /// </summary>
        public static void subInitChartCommonParameter()
        {

            // The flag is set only after the lookup succeeds, so a failed attempt is retried on
            // the next call.
            if (!boolChartTabelInit)
            { 
                    
                try
                {
                    // A missing "chartw" key gives null without throwing, so the flag is still
                    // set; only a null G_XML_HH or a plain-string entry throws here and leaves the
                    // flag false.
                    Hashtable subHashs = (Hashtable)G_XML_HH["chartw"];
                     
                    boolChartTabelInit = true;
                }
                catch (Exception ex)
                {
                    Logs.LogInfo("设置曲线图自定义控件多语言错误", ex);
                }
                

            }

        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 设置窗体控件的文本值为即定语言
        /// </summary>
        /// <param name="form">需要设置为指定语言的窗体</param>
        /// <param name="formName">窗体在语言资源文件中的名称</param>
        /// <param name="flag">是否重新读取语种配置</param>
        public static void SetInitLanguage(Form form, string formName, bool flag)
        {
            try
            {
                // With flag false, the cached language, language list and error texts are reused
                // and only the form's resource is reread; G_Lang must already be set by an earlier
                // call with flag true.
                if (flag)
                {
                    // The language is read first because GetErrorLanguageList and ReadResource
                    // below both use it.
                    G_Lang = ReadDefaultLanguage();
                    G_LanguageList = GetLanguageList(G_Lang);
                    G_ErrorCode_HH = GetErrorLanguageList(G_Lang);
                }

                // G_XML_HH is static and replaced on every call, so it always holds the table of
                // the last form loaded; the Set*LanguageValue methods read it, not a per-form
                // copy.
                G_XML_HH = ReadResource(formName, G_Lang);//将读取到的XML文件赋于动态数组

                // The form is filled from the table just loaded; callers pass the resource form
                // name separately, so one resource can serve a differently named form.
                SetLanguageValue(form);

            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种SetInitLanguage异常", ex);
                // Callers see a LanguageException here, while the private readers throw a plain
                // Exception that this catch wraps.
                throw new LanguageException("配置文件错误!");
            }

        }

         /// <summary>
        /// 获取指定语言大类与窗体的哈希表，并处理好语言包
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static Hashtable SetInitLanguageByWPF( string formName, bool flag)
        {
            // Performs the same reading steps as SetInitLanguage but hands the table back instead
            // of applying it to a form.
            try
            {
                if (flag)
                {
                    G_Lang = ReadDefaultLanguage();
                    G_LanguageList = GetLanguageList(G_Lang);
                    G_ErrorCode_HH = GetErrorLanguageList(G_Lang);
                }

                G_XML_HH = ReadResource(formName, G_Lang);//将读取到的XML文件赋于动态数组

                // The returned reference is the table stored in G_XML_HH; a later SetInitLanguage
                // call replaces the field but not this returned object.
                return G_XML_HH;
 

            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种SetInitLanguage异常", ex);
                throw new LanguageException("配置文件错误!");
            }

        }

        /// <summary>
        ///  获取自定义控件的多语言包
        /// </summary>
        /// <param name="strControlName"></param>
        /// <returns></returns>
        public static Hashtable funGetControlLanguageValue(string strControlName)
        {
            // An entry that is a plain string makes the Hashtable cast throw, so it is logged and
            // null is returned, the same result as a missing key.
            try
            {
                // A missing key returns null without logging; the catch covers only a null
                // G_XML_HH.
                Hashtable subHash = (Hashtable)G_XML_HH[strControlName.ToLower()];
                return subHash;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("取自定义控件的多语言包错误！", ex);
                return null;
            }

        }


        /// <summary>
        /// 设置本窗体所有控件的Text属性为指定语言
        /// </summary>
        /// <param name="form"></param>
        private static void SetLanguageValue(Form form)
        {
            // Read before the try, so a null form throws straight to the caller without logging.
            Control.ControlCollection controls = form.Controls;
            try
            {
                string controlname = "";
                //循环窗体的控件集合设置值
                foreach (Control control in controls)
                {
                    // Top-level controls use a smaller set of rules than nested ones; drop-downs,
                    // grids and custom-control Tags are handled only through SetSubLanguageValue.
                    controlname = control.Name.ToString();
                    // Only direct children of these containers are recursed; a top-level
                    // RefriCycleW is walked and also gets its own text below.
                    if (control.GetType() == typeof(Panel))
                    {
                        //递归遍历控件的控件
                        SetSubLanguageValue(control.Controls, G_XML_HH, form);
                    }
                    // A TabControl's children are its TabPages, which SetSubLanguageValue then
                    // descends into.
                    if (control.GetType() == typeof(TabControl))
                    {

                        //递归遍历控件的控件
                        SetSubLanguageValue(control.Controls, G_XML_HH, form);
                    }
                    if (control.GetType() == typeof(TableLayoutPanel))
                    {
                        //递归遍历控件的控件
                        SetSubLanguageValue(control.Controls, G_XML_HH, form);
                    }
                    #region
                    // Same menu handling as in SetSubLanguageValue: a top-level item missing from
                    // the table gets a null Text.
                    if (control.GetType() == typeof(MenuStrip))
                    {
                        MenuStrip menuStrip = (MenuStrip)control;
                        foreach (ToolStripMenuItem item in menuStrip.Items)
                        {
                            SetSubMenuLanguageValue(item, G_XML_HH);
                            item.Text = (string)G_XML_HH[item.Name.ToLower()];
                        }
                    }
                    #endregion
                    // For these top-level custom controls only the children are walked; the
                    // control's own Tag-based SetLanguageValue is applied only when it sits inside
                    // a container. TextButtonW is not in this list.
                    if (control.GetType() == typeof(TitleW) ||
                        control.GetType() == typeof(SystemSystemW) ||
                        control.GetType() == typeof(SystemOutDoorW) ||
                        control.GetType() == typeof(SystemInDoorW) ||
                        control.GetType() == typeof(ControlCommandsUnit) ||
                        control.GetType() == typeof(RefriCycleW) ||
                        control.GetType() == typeof(AutoScrollPanel)
                        )
                    {
                        SetSubLanguageValue(control.Controls, G_XML_HH, form);
                    }

                    if (control.GetType() == typeof(RefriCycleW)) { }

                    #region
                    // As in the nested walk, an entry holding a nested table makes the string cast
                    // throw and stops the form.
                    if (G_XML_HH.Contains(control.Name.ToLower()))
                    {
                        control.Text = (string)G_XML_HH[control.Name.ToLower()];
                    }
                    #endregion
                }

                #region
                // The window caption is set from the entry named after the form, if there is one.
                if (G_XML_HH.Contains(form.Name.ToLower()))
                    form.Text = (string)G_XML_HH[form.Name.ToLower()];
                #endregion
            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种SetLanguageValue异常", ex);
                throw new Exception("配置文件错误!");
            }


        }
        #endregion 公有方法

        #region
        /// <summary>
        /// Walks a menu item's drop-downs depth first; items whose names are not in the table keep
        /// their current text.
        /// </summary>
        private static void SetSubMenuLanguageValue(ToolStripMenuItem item, Hashtable table)
        {
            // Only ToolStripMenuItem entries are translated; separators and other item types are
            // skipped.
            foreach (ToolStripMenuItem toolItem in item.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (table.Contains(toolItem.Name.ToLower()))
                    toolItem.Text = (string)table[toolItem.Name.ToLower()];
                SetSubMenuLanguageValue(toolItem, table);
            }
        }
        #endregion
      

        #region 错误代码的语言处理
        /// <summary>
        /// 根据解析配置文件出来的语言标识符，读取出错误代码的语言定义
        /// </summary>
        /// <param name="lang">语言标识符</param>
        /// <returns>错误代码语言哈希表</returns>
        private static Hashtable GetErrorLanguageList(string lang)
        {
            try
            {
                // Filled with one entry per Item of the language's Area; a language with no Area
                // gives an empty table, so every lookup falls back to the default message.
                Hashtable table = new Hashtable();
                XmlTextReader defaultReader = new XmlTextReader(
                   "Language/Error_Language.xml");
                defaultReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                doc.Load(defaultReader);
                XmlNode root = doc.DocumentElement;
                // Codes are stored exactly as in the file, but GetLanguageErrorMessage looks them
                // up lower-cased, so codes with upper-case letters are never found. A repeated
                // code throws and fails loading.
                XmlNodeList nodelist = root.SelectNodes("Area[Language='" + lang + "']/List/Item");
                foreach (XmlNode node in nodelist)
                {
                    // An Item without a code attribute makes the next line throw, failing the
                    // whole load.
                    XmlNode Code = node.SelectSingleNode("@code");
                    string code = Code.InnerText;
                    string Text = node.InnerText;
                    table.Add(code, Text);
                }
                defaultReader.Close();
                return table;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种GetErrorLanguageList异常", ex);
                throw new Exception("配置文件错误!");
            }

        }

        /// <summary>
        /// 获取错误代码的语言消息
        /// </summary>
        /// <param name="error_code"></param>
        /// <returns></returns>
        public static string GetLanguageErrorMessage(string error_code)
        {
            try
            {
                // The code is lower-cased before lookup, so "E1" is searched as "e1".
                string message = "";
                // If the error table was never loaded, the null access is caught and the English
                // fallback text is returned.
                if (G_ErrorCode_HH.Contains(error_code.ToLower()))
                    message = (string)G_ErrorCode_HH[error_code.ToLower()];
                else
                    message = "The operation is invalid!";
                return message;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种GetErrorLanguageList异常", ex);
                return "The operation is invalid!";
            }

        }
        #endregion 错误代码的语言处理

        #region 曲线图表的 X轴和Y轴
        /// <summary>
        /// 读取默认值的资源文件,并返回一个字典
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static Dictionary<string, DefaultConfig> GetChartDefaultResource(string config)
        {
            try
            {
                // Keyed by each parameter's DisplayMemberStr, in file order.
                Dictionary<string, DefaultConfig> defaultResourceDict = new Dictionary<string, DefaultConfig>();
                XmlTextReader defaultReader = null;
                FileInfo custInfo = new FileInfo("Chart/ChartDefaultConfig.xml");
                // Reads from the Chart folder, while the Y-axis methods below use
                // ParameterSet/ChartDefaultConfig.xml.
                defaultReader = new XmlTextReader("Chart/ChartDefaultConfig.xml");
                defaultReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                doc.Load(defaultReader);
                XmlNode root = doc.DocumentElement;
                // Only Parameter nodes under the Config whose Name child equals config are read;
                // an unknown config yields an empty dictionary.
                XmlNodeList nodelist = root.SelectNodes("Config[Name='" + config + "']/Parameters/Parameter");
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        XmlNode displayMember = node.SelectSingleNode("@DisplayMemberStr");
                        XmlNode valueMember = node.SelectSingleNode("@ValueMemberStr");
                        XmlNode maxValue = node.SelectSingleNode("@MaxValue");
                        XmlNode minValue = node.SelectSingleNode("@MinValue");
                        // Parameters without DisplayMemberStr are skipped; one that has it but
                        // lacks ValueMemberStr throws a NullReferenceException, which escapes the
                        // FormatException catch and fails the whole read.
                        if (displayMember != null)
                        {
                            DefaultConfig custValue = new DefaultConfig();
                            custValue.DisplayMemberStr = displayMember.InnerText;
                            custValue.ValueMemberStr = valueMember.InnerText;
                            try
                            {
                                // double.Parse uses the current culture; a missing attribute gives
                                // a null node, and the resulting exception also falls back to the
                                // default.
                                custValue.MaxValue = double.Parse(maxValue.InnerText);
                            }
                            catch (Exception ex)
                            {
                                // Missing or unparsable limits fall back to 0..100.
                                custValue.MaxValue = 100;
                            }
                            try
                            {
                                custValue.MinValue = double.Parse(minValue.InnerText);
                            }
                            catch (Exception ex)
                            {
                                custValue.MinValue = 0;
                            }

                            // Entries are keyed by display text; a duplicate throws and ends the
                            // whole read with a LanguageException.
                            defaultResourceDict.Add(displayMember.InnerText, custValue);
                        }
                    }
                    catch (FormatException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                defaultReader.Close();
                return defaultResourceDict;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("语种ReadResource异常", ex);
                throw new LanguageException("配置文件错误!");
            }
        }


        /// <summary>
        /// 读取Plot的Y轴资源文件,并返回一个字典
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static Dictionary<int, YAxisParameter> GetPlotYAxisParameterResource(string config, string strYAxisNamePre)
        {
            try
            {
                // Keyed by axis ID; only IDs 1 to 6 can be added.
                Dictionary<int, YAxisParameter> yAxisParameterDict = new Dictionary<int, YAxisParameter>();
                XmlTextReader defaultReader = null;
                defaultReader = new XmlTextReader("ParameterSet/ChartDefaultConfig.xml");
                defaultReader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                doc.Load(defaultReader);
                XmlNode root = doc.DocumentElement;
                // A config name that matches no Config element gives an empty dictionary, not
                // null.
                XmlNodeList nodelist = root.SelectNodes("Config[Name='" + config + "']/yAxisParameters/yAxis");
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        XmlNode id = node.SelectSingleNode("@ID");
                        //Name->写死的，在Config配置文件中
                        XmlNode name = node.SelectSingleNode("@Name");
                        XmlNode isDisplay = node.SelectSingleNode("@DisplayCheck");
                        XmlNode maxValue = node.SelectSingleNode("@MaxValue");
                        XmlNode minValue = node.SelectSingleNode("@MinValue");
                        XmlNode dockStart = node.SelectSingleNode("@DockStart");
                        XmlNode dockStop = node.SelectSingleNode("@DockStop");
                        XmlNode orderInt = node.SelectSingleNode("@Order");
                        XmlNode displayName = node.SelectSingleNode("@DisplayName");

                        int i = 0;
                        // The -1 sentinel lies outside 1 to 6, so an unparsable ID ends in the
                        // error message branch below.
                        int idInt = -1;
                        if (id != null)
                        {
                            try
                            {
                                // A value such as "03" parses to 3 and is accepted.
                                idInt = int.Parse(id.InnerText);
                            }
                            catch (Exception ex)
                            {
                                idInt = -1;
                            }
                            // Only IDs 1 to 6 are accepted; other IDs show error 631 for each such
                            // node, and nodes without an ID are skipped silently.
                            if ((idInt >= 1) && (idInt <= 6))
                            {
                                YAxisParameter yAxisValue = new YAxisParameter();
                                i += 1;
                                yAxisValue.IDInt = idInt;

                                //Y轴唯一名称
                                yAxisValue.NameStr = strYAxisNamePre + idInt.ToString();

                                // Y轴显示状态
                                if (isDisplay.InnerText == "Y")
                                    yAxisValue.DisplayCheckBool = true;
                                else
                                    yAxisValue.DisplayCheckBool = false;

                                //Y轴数值上限
                                try
                                {
                                    yAxisValue.MaxValue = double.Parse(maxValue.InnerText);
                                }
                                catch (Exception ex)
                                {
                                    yAxisValue.MaxValue = 100;
                                }

                                //Y轴数值下限
                                try
                                {
                                    yAxisValue.MinValue = double.Parse(minValue.InnerText);
                                }
                                catch (Exception ex)
                                {
                                    yAxisValue.MinValue = 0;
                                }

                                //Y轴起始属性
                                try
                                {
                                    // Dock start and stop are read independently, so a file may
                                    // give a start without a stop and get 1 as the stop.
                                    yAxisValue.StartLocation = double.Parse(dockStart.InnerText);
                                }
                                catch (Exception ex)
                                {
                                    yAxisValue.StartLocation = 0;
                                }

                                //Y轴结束属性
                                try
                                {
                                    yAxisValue.StopLocation = double.Parse(dockStop.InnerText);
                                }
                                catch (Exception ex)
                                {
                                    // Missing or bad dock values default to the full span 0..1.
                                    yAxisValue.StopLocation = 1;
                                }

                                //YAxisOrder 属性
                                try
                                {
                                    yAxisValue.OrderInt = int.Parse(orderInt.InnerText);
                                }
                                catch (Exception ex)
                                {
                                    // A missing order falls back to the axis ID, so axis 4 gets
                                    // order 4.
                                    yAxisValue.OrderInt = idInt;
                                }

                                //Y轴显示的名称 
                                yAxisValue.DisplayNameStr = displayName.InnerText;


                                // A repeated ID throws a duplicate-key error, which is not caught
                                // per node, so the whole method returns null.
                                yAxisParameterDict.Add(yAxisValue.IDInt, yAxisValue);
                            }
                            else
                            {
                                // If code "631" has no text loaded, GetLanguageErrorMessage
                                // returns its English fallback, and the box is shown once per
                                // rejected node.
                                string message = LanguageUnit.GetLanguageErrorMessage("631");
                                //读的配置文件出错,请检查配置文件.
                                PubMethodUnit.ShowMessageBox(E_MessageBox.Error, message);
                            }
                        }
                    }
                    catch (FormatException ex)
                    {
                        // Parse errors are already caught per value above, so this handler is
                        // reached only by a FormatException from elsewhere in the node.
                        string message = LanguageUnit.GetLanguageErrorMessage("631");
                        //读的配置文件出错,请检查配置文件.
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, message);
                    }
                }
                defaultReader.Close();
                // The dictionary may hold fewer than six axes; callers index it only by the IDs
                // present.
                return yAxisParameterDict;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("Plot的Y轴读取资源文件异常", ex);
                // Callers receive null, not an empty dictionary, when the file cannot be read.
                return null;
            }

        }

        /// <summary>
        /// 设置Plot的Y轴资源文件
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool SetPlotYAxisParameterResource(string config, Dictionary<int, YAxisParameter> yAxisParDict)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // The resolver is cleared before Load so the document's external references are
                // not fetched.
                doc.XmlResolver = null;
                doc.Load("ParameterSet/ChartDefaultConfig.xml");
                XmlNode root = doc.DocumentElement;
                // Same selection as the reader, so the nodes updated are the ones
                // GetPlotYAxisParameterResource returned for this config.
                XmlNodeList nodelist = root.SelectNodes("Config[Name='" + config + "']/yAxisParameters/yAxis");
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        XmlNode id = node.SelectSingleNode("@ID");
                        int idInt = -1;
                        if (id != null)
                        {
                            try
                            {
                                idInt = int.Parse(id.InnerText);
                            }
                            catch (Exception ex)
                            {
                                idInt = -1;
                            }
                            // Nodes with IDs outside 1 to 6, or without an ID, are left unchanged
                            // and no message is shown, unlike the reader.
                            if ((idInt >= 1) && (idInt <= 6))
                            {
                                // The dictionary must hold every ID from 1 to 6 that appears in
                                // the file; a missing key throws, the file is not saved and false
                                // is returned.
                                node.SelectSingleNode("@DisplayCheck").InnerText = (yAxisParDict[idInt].DisplayCheckBool) ? "Y" : "N";
                                // Numbers are written with the current culture's format, and the
                                // read path parses them with the same culture.
                                node.SelectSingleNode("@MaxValue").InnerText = yAxisParDict[idInt].MaxValue.ToString();
                                // Each of these attributes must already exist on the node; a
                                // missing one returns null from SelectSingleNode, the assignment
                                // throws, and the method returns false without saving.
                                node.SelectSingleNode("@MinValue").InnerText = yAxisParDict[idInt].MinValue.ToString();
                                node.SelectSingleNode("@DockStart").InnerText = yAxisParDict[idInt].StartLocation.ToString();
                                node.SelectSingleNode("@DockStop").InnerText = yAxisParDict[idInt].StopLocation.ToString();
                                node.SelectSingleNode("@Order").InnerText = yAxisParDict[idInt].OrderInt.ToString();
                                node.SelectSingleNode("@DisplayName").InnerText = yAxisParDict[idInt].DisplayNameStr;
                            }
                        }
                    }
                    catch (FormatException ex)
                    {
                        // If code "632" has no text loaded, the English fallback from
                        // GetLanguageErrorMessage is shown instead.
                        string message = LanguageUnit.GetLanguageErrorMessage("632");
                        //写的配置文件出错,请检查配置文件.
                        PubMethodUnit.ShowMessageBox(E_MessageBox.Error, message);
                    }
                }
                // Only the nodes for the given config are changed; the rest of the file is written
                // back as loaded.
                doc.Save("ParameterSet/ChartDefaultConfig.xml");
                // True means the file was saved, including the case where no node matched config
                // and the file was written back unchanged.
                return true;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("Plot的Y轴读取资源文件异常", ex);
                // A false result covers a load failure, a missing dictionary key, a missing
                // attribute or a failed save; the cause is only in the log.
                return false;
            }

        }
        #endregion 
    }
}
