/*
 * Builds a static in-memory code list with two parts: a DataTable of five string columns
 * (check_code, detecting, operating_element, help_file_name, help_code) and a list of header texts
 * in the configured language. p_subInitCodeListDataTable runs the steps in order. It creates the
 * table, reads the header texts, then fills rows from the XML file. If the file is absent or
 * reading it throws, it fills rows from a built-in English set instead. Both XML readers choose
 * the element name from PubParameterUnit.G_SystemConfig.CLanguage and fall back to the English
 * element for any other code. Other code can poll p_boolCodeListInited to learn when the table is
 * ready.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUnit.LogUnit;
using System.Xml;
using System.IO;
using CommonUnit;

namespace BLL
{
    public class clsCodeListData
    {
        /// <summary>
        /// Header texts in document order. Nothing here clears the list, so each initialisation
        /// appends to whatever earlier ones added.
        /// </summary>
        public static List<string> listCodeListHeader = new List<string>();

        /// <summary>
        /// CodeList数据表
        /// </summary>
        public static DataTable tableCodeListData;

        /// <summary>
        /// CodeList是否初始化完成 true-完成 false-未完成
        /// </summary>
        public static bool p_boolCodeListInited = false;

        #region / * 初始CodeList数据表 * /

        /// <summary>
        /// 初始化CodeList数据表
        /// </summary>
        public static void p_subInitCodeListDataTable()
        {
            try
            {
                subCreateTable();
                // A relative path, so it resolves against the process's current working directory.
                string strCodelistFileName = "Language/CodeList.xml";
                // The header reader runs before the existence check and handles a missing file
                // itself. In that case it adds three fixed English texts.
                subInitCodeListHeader(strCodelistFileName);
                if (File.Exists(strCodelistFileName))
                {
                    // funInitData returns false only when it throws. A file with no matching
                    // language element returns true with zero rows, and no default rows are added
                    // then.
                    if (!funInitData(strCodelistFileName))
                    {
                        subInitDefaultData();
                    }
                }
                else
                {
                    subInitDefaultData();
                }
                // Reached only if nothing escapes to the catch below; an escaping exception leaves
                // the flag false.
                p_boolCodeListInited = true;
            }
            catch (Exception e)
            {
                Logs.LogInfo("填充CodeList数据出错！", e);
            }
        }

        /// <summary>
        /// 初始化CodeList表头
        /// </summary>
        private static void subInitCodeListHeader(string strFileName)
        {
            try
            {
                if (File.Exists(strFileName))
                {
                    XmlTextReader reader = new XmlTextReader(strFileName);
                    // With a null resolver, the reader does not load external resources such as
                    // DTDs or entities that the file references.
                    reader.XmlResolver = null;
                    XmlDocument xd = new XmlDocument();
                    xd.Load(reader);
                    string strConfigFiles = "EN_HEADER";
                    // Maps the configured language code to an element name: EN → EN_HEADER, ZH →
                    // ZH_HEADER, FRE → FR_HEADER, SPA → ES_HEADER. Any other code keeps the
                    // EN_HEADER default set above.
                    switch (PubParameterUnit.G_SystemConfig.CLanguage)
                    {
                        case "EN":
                            strConfigFiles = "EN_HEADER";
                            break;
                        case "ZH":
                            strConfigFiles = "ZH_HEADER";
                            break;
                        case "FRE":
                            strConfigFiles = "FR_HEADER";
                            break;
                        case "SPA":
                            strConfigFiles = "ES_HEADER";
                            break;
                        default:
                            break;
                    }
                    XmlNodeList xmlNodeList = xd.GetElementsByTagName(strConfigFiles);

                    // Every matching element anywhere in the document contributes, and each child
                    // node's InnerText becomes one header entry. For example, two EN_HEADER
                    // elements with three children each yield six entries.
                    foreach (XmlNode node in xmlNodeList)
                    {
                        for (int zI = 0; zI < node.ChildNodes.Count; zI++)
                        {
                            listCodeListHeader.Add(node.ChildNodes[zI].InnerText);
                        }
                    }
                }
                else
                {
                    // Without the file, only three header texts exist, covering the first three of
                    // the table's five columns.
                    listCodeListHeader.Add("CHECK CODE");
                    listCodeListHeader.Add("DETECTING");
                    listCodeListHeader.Add("OPERATING ELEMENT");
                }
            }
            catch (Exception e)
            {
                Logs.LogInfo("xml填入表头数据出错！", e);
            }
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        private static void subCreateTable()
        {
            try
            {
                // Replaces any earlier table, so rows from a previous initialisation are dropped,
                // while the header list is kept.
                tableCodeListData = new DataTable("table_codelist_data");
                tableCodeListData.Columns.Add("check_code", System.Type.GetType("System.String"));
                tableCodeListData.Columns.Add("detecting", System.Type.GetType("System.String"));
                tableCodeListData.Columns.Add("operating_element", System.Type.GetType("System.String"));
                tableCodeListData.Columns.Add("help_file_name", System.Type.GetType("System.String"));
                tableCodeListData.Columns.Add("help_code", System.Type.GetType("System.String"));
            }
            catch (Exception e)
            {
                Logs.LogInfo("创建CodeList数据表出错！", e);
            }
        }

        /// <summary>
        /// xml填入数据、
        /// </summary>
        private static bool funInitData(string strFileName)
        {
            try
            {
                XmlTextReader reader = new XmlTextReader(strFileName);
                reader.XmlResolver = null;
                XmlDocument xd = new XmlDocument();
                xd.Load(reader);
                // Same language mapping as the header reader, but it selects the *_DATA elements.
                string strConfigFiles = "EN_DATA";
                switch (PubParameterUnit.G_SystemConfig.CLanguage)
                {
                    case "EN":
                        strConfigFiles = "EN_DATA";
                        break;
                    case "ZH":
                        strConfigFiles = "ZH_DATA";
                        break;
                    case "FRE":
                        strConfigFiles = "FR_DATA";
                        break;
                    case "SPA":
                        strConfigFiles = "ES_DATA";
                        break;
                    default:
                        break;
                }
                XmlNodeList xmlNodeList = xd.GetElementsByTagName(strConfigFiles);

                // Each matching element becomes one row, with its children assigned to columns by
                // position: first child → check_code, second → detecting, and so on. An element
                // with fewer than five children leaves the remaining columns DBNull. An element
                // with a sixth child makes row[5] throw, which ends the load with false.
                foreach (XmlNode node in xmlNodeList)
                {
                    DataRow row = tableCodeListData.NewRow();
                    for (int zI = 0; zI < node.ChildNodes.Count; zI++)
                    {
                        row[zI] = node.ChildNodes[zI].InnerText;
                    }
                    tableCodeListData.Rows.Add(row);
                }

                return true;
            }
            catch (Exception e)
            {
                Logs.LogInfo("xml填入datatable出错！", e);
                return false;
            }
        }

        /// <summary>
        /// 读不到xml时默认填入数据
        /// </summary>
        private static void subInitDefaultData()
        {
            try
            {
                // Eighteen fixed rows with English text, used whatever language is configured.
                // Each row gives the check code, the detecting part, the description, the help
                // image name and the help code.
                subInsertCodeListDataRow("E01", "Remote Cont", "Communiction error between indoor and remove controller(Detecte)",
                    "E01.png", "E1");
                subInsertCodeListDataRow("E02", "Remote Cont", "Sending error of remote controller",
                    "E02.png", "E2");
                subInsertCodeListDataRow("E03", "indoor", "Communiction error between indoor and remove controller(Detecte)",
                    "E03.png", "E3");
                subInsertCodeListDataRow("E04", "indoor", "indoor/outdoor Communiction circuit error(Detected at indoor side)",
                    "E04.png", "E4");
                subInsertCodeListDataRow("E06", "I/F", "Decrease of indoor units",
                    "E06.png", "E6");
                subInsertCodeListDataRow("E07", "I/F", "indoor/outdoor Communiction circuit error(Detected at indoor side)",
                    "E07.png", "E7");
                subInsertCodeListDataRow("E08", "indoor I/F", "Diplicated indoor addresses",
                    "E08.png", "E8");
                subInsertCodeListDataRow("E09", "Remote Cont", "Duplicated main remote controllers",
                    "E09.png", "E9");
                subInsertCodeListDataRow("E10", "2 indoor", "Communiction error between indoor MCU",
                    "E10.png", "EA");
                subInsertCodeListDataRow("E12-**", "I/F", "Automatic address start error",
                    "E12.png", "EC");
                subInsertCodeListDataRow("E15", "I/F", "No indoor during automatic address",
                    "E15.png", "EF");
                subInsertCodeListDataRow("E16-**", "I/F", "No. of connected indoor units/Capacity ove",
                    "E16.png", "10");
                subInsertCodeListDataRow("E18", "I/F", "Communiction error between indoor header and follower units",
                    "E18.png", "13");
                subInsertCodeListDataRow("E19-**", "I/F", "Outdoor header unit quantity error",
                    "E19.png", "14");
                subInsertCodeListDataRow("E31-**", "I/F", "IPDU Communication error",
                    "E31.png", "16");
                subInsertCodeListDataRow("E31-80", "I/F", "Communiction error between indoor MCU and SUB MCU",
                    "E31_80.png", "18");
                subInsertCodeListDataRow("E32-80", "I/F", "Communiction",
                    "E32_80.png", "19");
                subInsertCodeListDataRow("E33-**", "I/F", "Communiction error",
                    "E33.png", "D1");
            }
            catch (Exception e)
            {
                Logs.LogInfo("默认值填入datatable出错！", e);
            }
        }

        /// <summary>
        /// 插入一行值
        /// </summary>
        private static void subInsertCodeListDataRow(string strCheckCode, string strDetecting, string strOperatingElement,
            string strHelpFileName, string strHelpCode)
        {
            try
            {
                // Columns are addressed by name, so this depends on subCreateTable having built
                // the table. If the table is null, NewRow throws and the row is only logged, not
                // added.
                DataRow row = tableCodeListData.NewRow();
                row["check_code"] = strCheckCode;
                row["detecting"] = strDetecting;
                row["operating_element"] = strOperatingElement;
                row["help_file_name"] = strHelpFileName;
                row["help_code"] = strHelpCode;
                tableCodeListData.Rows.Add(row);
            }
            catch (Exception e)
            {
                Logs.LogInfo("Code List插入一行值错误！", e);
            }
        }
        #endregion
    }
}
