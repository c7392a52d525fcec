/*
 * Translates the parameter names a user picks into the data field names and unit markers used
 * elsewhere, using in-memory DataTables. PubTrigger keeps one table for outdoor-unit (ODU)
 * triggers and one for indoor-unit (IDU) triggers. SearchCombParameter keeps one table for curve
 * search, whose names carry group prefixes. Each table is built lazily by its list getter, which
 * fills the table, marks it as built and returns the name column in row order. The string lookups
 * only query a table and never build it, so the matching list must be fetched once before any
 * field or unit lookup. Each public method wraps its work in a try block that logs any exception
 * through Logs.LogInfo and returns an empty or partly filled result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUnit.LogUnit;

namespace CommonUnit
{
    /// <summary>
    /// Static lookup tables for the parameters that can trigger events. Each row maps a display
    /// name to a data field name and a unit type ("T", "P" or empty).
    /// </summary>
    public static class PubTrigger
    {
        /// <summary>
        /// Stays null until p_subGetTriggerODUParameter has run once. Until then the lookup methods
        /// below throw inside their try blocks, which is logged, and they return "".
        /// </summary>
        public static DataTable tableTriggerODU;
        /// <summary>
        /// Indoor counterpart of tableTriggerODU. It is filled by subInitTriggerIDU on the first
        /// p_subGetTriggerIDUParameter call, and the IDU lookups read only this table, so they give
        /// "" while it is still null.
        /// </summary>
        public static DataTable tableTriggerIDU;
        /// <summary>
        /// Set only after the table is built, so the table is built at most once. There is no lock,
        /// so two threads calling the getters for the first time can both build it.
        /// </summary>
        private static bool boolODUTableInited = false;
        /// <summary>
        /// Guards the IDU table the same way. It is independent of the ODU flag, so building one
        /// table never builds the other.
        /// </summary>
        private static bool boolIDUTableInited = false;

        /// <summary>
        /// Rebuilds the table from scratch. If an exception is thrown midway, the rows added so far
        /// remain and the flag is still set by the caller, so the table is never retried.
        /// </summary>
        private static void subInitTriggerODU()
        {
            try
            {
                // A new DataTable object replaces the reference, so anything still holding an
                // earlier table keeps that table's rows.
                tableTriggerODU = new DataTable("table_trigger_ODU_par");
                // All five columns hold strings, because Type.GetType("System.String") resolves to
                // the same type as typeof(string). These column names must match the names that
                // funGetDataRow writes and the names in the Select filters and row reads below.
                tableTriggerODU.Columns.Add("trigger_par", Type.GetType("System.String"));
                tableTriggerODU.Columns.Add("entity_property", Type.GetType("System.String"));
                tableTriggerODU.Columns.Add("apply_model", Type.GetType("System.String"));
                tableTriggerODU.Columns.Add("unit_type", Type.GetType("System.String"));
                tableTriggerODU.Columns.Add("sys_item", Type.GetType("System.String"));

                // Row order decides the order the list getters return. Lookups use Select on
                // trigger_par, so names must stay unique; only the first match is ever read.
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Power", "MHP", "0", "", ""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "ODU Actual energy demand", "RER", "0", "", ""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "OnOff", "ONOFF", "0", "", ""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Fault code", "FP", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Run Model", "ODURunModel", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "SilentNight", "NMS", "0", "",""));
                // Unit type "T" marks a temperature and "P" a pressure. An empty string means the
                // value is shown without unit conversion.
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "T4", "OET", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "HP", "HP", "0", "P",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "LP", "LP", "0", "P",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Compressor Number", "CODQ", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "INV1", "CF1", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "INV2", "CF2", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "E1", "Ele1", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "E2", "Ele2", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "CRANK1", "CRANK1", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "CRANK2", "CRANK2", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Windshield1", "WSG1", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Windshield2", "WSG2", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Tc", "TC", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "Te", "TE", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "T71", "T71", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "T72", "T72", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "HeatSinkTemperature", "CFT", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "T3", "CT", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "T5", "T5", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "T6", "T6", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "T7", "T7", "0", "T",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "EXV1", "EXV1", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "EXV2", "EXV2", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "SV4", "SV4", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "SV7", "SV7", "0", "",""));
                tableTriggerODU.Rows.Add(funGetDataRow(tableTriggerODU, "ST1", "ST1Sta", "0", "",""));
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so p_subGetTriggerODUParameter cannot tell
                // a partly built table from a complete one.
                Logs.LogInfo("创建ODU参数表出错！", ex);
            }
        }

        /// <summary>
        /// Same layout and failure behaviour as the ODU table. Several trigger names here also
        /// appear in the ODU table, but lookups never cross tables.
        /// </summary>
        private static void subInitTriggerIDU()
        {
            try
            {
                // Uses the same five-column layout so that the shared funGetDataRow can fill rows
                // for either table.
                tableTriggerIDU = new DataTable("table_trigger_IDU_par");
                tableTriggerIDU.Columns.Add("trigger_par", Type.GetType("System.String"));
                tableTriggerIDU.Columns.Add("entity_property", Type.GetType("System.String"));
                tableTriggerIDU.Columns.Add("apply_model", Type.GetType("System.String"));
                tableTriggerIDU.Columns.Add("unit_type", Type.GetType("System.String"));
                tableTriggerIDU.Columns.Add("sys_item", Type.GetType("System.String"));

                // Some IDU names differ only in case from ODU names, such as "ONOFF" here and
                // "OnOff" there, or "Run model" and "Run Model". That only matters within one
                // table, because each lookup queries its own table. With the default
                // case-insensitive Select, "onoff" still finds this row.
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "Power", "InDoorHP", "0", "",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "Fault code", "ErrorCode", "0", "", ""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "Run model", "RunModel", "0", "",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "ONOFF", "ONOFF", "0", "",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "SetTemperature", "SetTemperature", "0", "T",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "T1", "T1", "0", "T",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "Windshield", "WSP", "0", "",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "EXV", "EXV", "0", "",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "T2A", "T2A", "0", "T",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "T2B", "T2B", "0", "T",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "TC", "TC", "0", "T",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "DSH", "DSH", "0", "",""));
                // These rows use the same string as display name and field name, so the entity
                // lookup returns its input unchanged for them.
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "ZLSSJGRD", "ZLSSJGRD", "0", "",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "ZRSSJGLD", "ZRSSJGLD", "0", "",""));
                tableTriggerIDU.Rows.Add(funGetDataRow(tableTriggerIDU, "ZRSJYXS", "ZRSJYXS", "0", "",""));
                
            }
            catch (Exception ex)
            {
                // As with the ODU table, the caller sets the flag even after this catch runs, so a
                // partly built IDU table is not rebuilt.
                Logs.LogInfo("创建IDU参数表出错！", ex);
            }
        }

        //插入一行数据
        private static DataRow funGetDataRow(DataTable dt, string strTrigger_par, string strEntityProperty, string strApplyModel, string strUnitType,string strSysItem)
        {
            // NewRow gives a row that carries the table's columns but is not yet in its Rows
            // collection; the caller adds it. This call sits outside the try, so a null table
            // throws back to the caller, whose own catch logs it.
            DataRow dr1 = dt.NewRow(); 
            try
            {
                // If a column name does not exist in dt, the indexer throws and the catch below
                // returns the row with only the earlier columns set. The caller still adds that
                // row.
                dr1["trigger_par"] = strTrigger_par;
                dr1["entity_property"] = strEntityProperty;
                dr1["apply_model"] = strApplyModel;
                dr1["unit_type"] = strUnitType;
                dr1["sys_item"] = strSysItem;

                return dr1;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("触发插入一行值错误！", ex);
                // Returning the partly filled row rather than null keeps Rows.Add from receiving
                // null. Unset columns read back as DBNull, and ToString on DBNull gives "".
                return dr1;
            }
        }

        //获取ODU触发因素参数对应实体名称
        public static List<String> p_subGetTriggerODUParameter()
        {
            // The list is created before the try so that the catch can return whatever was
            // gathered up to the failure.
            List<string> lisTemp = new List<string>();
            try
            {
                // The table is built only here. None of the lookups below checks this flag.
                if (!boolODUTableInited)
                {
                    subInitTriggerODU();
                    boolODUTableInited = true;
                }
                // Names are copied in row order. For the full table this gives 32 entries, from
                // "Power" to "ST1".
                for (int i = 0; i < tableTriggerODU.Rows.Count; i++)
                {
                    lisTemp.Add(tableTriggerODU.Rows[i]["trigger_par"].ToString());
                }
                // Each call returns a new list, so a caller that changes it does not change the
                // table.
                return lisTemp;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("触发获取ODU参数列表错误！", ex);
                // On failure the list holds the names read so far, which may be none.
                return lisTemp;
            }
        }

        //获取IDU触发因素参数对应实体名称
        public static List<String> p_subGetTriggerIDUParameter()
        {
            // Same pattern as the ODU list getter, including building the table on the first call
            // only.
            List<string> lisTemp = new List<string>();
            try
            {
                if (!boolIDUTableInited)
                {
                    subInitTriggerIDU();
                    boolIDUTableInited = true;
                }
                // For the full IDU table the list has 15 names, from "Power" to "ZRSJYXS".
                for (int i = 0; i < tableTriggerIDU.Rows.Count; i++)
                {
                    lisTemp.Add(tableTriggerIDU.Rows[i]["trigger_par"].ToString());
                }
                return lisTemp;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("触发获取IDU参数列表错误！", ex);
                // As in the ODU getter, the returned list may be partial or empty after an error.
                return lisTemp;
            }
        }

        /// <summary>
        /// Returns the field name for an exact, case-insensitive-by-default DataTable match on
        /// trigger_par. Null is treated as "". No match, or an uninitialised table, gives ""
        /// through the caught exception.
        /// </summary>
        public static string funGetTriggerODUEntityProperty(string strTriggerParameter)
        {
            try
            {
                // Single quotes are doubled so that a name containing ' cannot break the filter
                // expression. For example, "a'b" becomes 'a''b'.
                DataRow[] rowTemps = tableTriggerODU.Select("trigger_par = '" + (strTriggerParameter ?? "").Replace("'", "''") + "'");
                // Select returns an empty array when nothing matches, so indexing [0] throws and
                // the catch turns that into "". With unique names, the first row is the only one.
                // For example, "HP" gives "HP" and "T3" gives "CT".
                return rowTemps[0]["entity_property"].ToString();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取触发实体错误！", ex);
                return "";
            }
        }

        /// <summary>
        /// Indoor version of funGetTriggerODUEntityProperty. It queries tableTriggerIDU with the
        /// same quote doubling, and it gives "" for no match, null input or a table not yet built.
        /// For example, "Power" gives "InDoorHP" here but "MHP" from the ODU lookup.
        /// </summary>
        public static string funGetTriggerIDUEntityProperty(string strTriggerParameter)
        {
            try
            {
                DataRow[] rowTemps = tableTriggerIDU.Select("trigger_par = '" + (strTriggerParameter ?? "").Replace("'", "''") + "'");
                // An empty match array fails here and falls through to the catch, exactly as in
                // the ODU lookup.
                return rowTemps[0]["entity_property"].ToString();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取触发实体错误！", ex);
                return "";
            }
        }

        /// <summary>
        /// Returns "T", "P" or "". An empty string means both "no unit" and "lookup failed", so
        /// callers cannot tell them apart.
        /// </summary>
        public static string funGetTriggerODUUnitType(string strTriggerParameter)
        {
            try
            {
                DataRow[] rowTemps = tableTriggerODU.Select("trigger_par = '" + (strTriggerParameter ?? "").Replace("'", "''") + "'");
                // For example, "T4" gives "T", "HP" gives "P", and "Power" gives "" because its
                // row was added with an empty unit.
                return rowTemps[0]["unit_type"].ToString();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取触发实体单位类型错误！", ex);
                return "";
            }
        }

        /// <summary>
        /// Indoor version of the unit lookup. For example, "SetTemperature" gives "T" and
        /// "Windshield" gives "".
        /// </summary>
        public static string funGetTriggerIDUUnitType(string strTriggerParameter)
        {
            try
            {
                DataRow[] rowTemps = tableTriggerIDU.Select("trigger_par = '" + (strTriggerParameter ?? "").Replace("'", "''") + "'");
                return rowTemps[0]["unit_type"].ToString();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取触发实体单位类型错误！", ex);
                return "";
            }
        }
    }


    //曲线分析
    public static class SearchCombParameter
    {
        /// <summary>
        /// Single table for curve search. It stays null until p_subGetSearchParameter runs, and
        /// both lookups give "" until then.
        /// </summary>
        private static DataTable TableDataSearch;
        /// <summary>
        /// The table is built once, on the first list request. Rows that depend on
        /// OutDoor_INV_Count use its value at that moment, and later changes are not reflected.
        /// </summary>
        private static bool ParaCombInited = false;

        //初始化曲线搜索参数
        private static void subInitSearchPara()
        {
            // Unlike the PubTrigger builders, this method has no try block. An exception here
            // therefore reaches p_subGetSearchParameter before ParaCombInited is set, and the next
            // list call builds the table again from a fresh DataTable.
            TableDataSearch = new DataTable("table_SeachData");
            // The table has four columns and no sys_item column. These names must match
            // funGetDataRow below and the Select filters in both lookups.
            TableDataSearch.Columns.Add("display_Name", Type.GetType("System.String"));
            TableDataSearch.Columns.Add("db_Property", Type.GetType("System.String"));
            TableDataSearch.Columns.Add("apply_model", Type.GetType("System.String"));
            TableDataSearch.Columns.Add("unit_type", Type.GetType("System.String"));
            // Each display name carries a group prefix (System/, ODU/, IDU/ or MS/), so the same
            // short name can appear in several groups. Every System row has an empty unit type.
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/SCT", "SCT", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/ODUTs", "ODUTs", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/ODUCs", "ODUCs", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/IDUCs", "IDUCs", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/IDU_Ocs", "IDU_Ocs", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/RM", "RM", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/Defrosting", "Defrosting", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/RO", "RO", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/Preheat", "Preheat", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/OTR", "OTR", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/OW", "OW", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/T4", "T4", "0", ""));
            // Here the database property equals the display name, slash included, unlike the other
            // System rows.
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/HPS1", "System/HPS1", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/HPS2", "System/HPS2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/LPS1", "System/LPS1", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/LPS2", "System/LPS2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/T2Ave", "T2Ave", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/T2BAve", "T2BAve", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/Tcs", "Tcs", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/Tes", "Tes", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/MEE", "MEE", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/SCM", "SCM", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/PM", "PM", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/SPS", "SPS", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "System/MutSta", "MutSta", "0", ""));


            // The ODU rows use the same field names and unit types as the matching rows of
            // PubTrigger's ODU table, under an "ODU/" prefix. Extra rows cover a second and third
            // inverter.
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Power", "MHP", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Actual energy demand", "RER", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/OnOff", "ONOFF", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Fault code", "FP", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Run Model", "ODURunModel", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/SilentNight", "NMS", "0", ""));

            // ODU/T4 reads field OET with unit "T", while System/T4 reads field T4 with no unit.
            // The prefix therefore decides both the field and whether a unit conversion applies.
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T4", "OET", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/HP", "HP", "0", "P"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/LP", "LP", "0", "P"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Compressor Number", "CODQ", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/INV1", "CF1", "0", ""));
            // The second inverter's row is listed only for 2 or more inverters, and the third only
            // for exactly 3. A count above 3 lists INV1 and INV2 but not INV3.
            if (PubParameterUnit.OutDoor_INV_Count >= 2)
                TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/INV2", "CF2", "0", ""));

            // Row count by inverter count: at 1 or less the table has 81 rows. At 2 it gains INV2,
            // E2 and T72, for 84 rows. At 3 it also gains INV3, E3, T73 and SV8, for 88 rows.
            if (PubParameterUnit.OutDoor_INV_Count == 3)
                TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/INV3", "CF3", "0", ""));

            // E1 is added unconditionally, like INV1 and T71, so even a count of 0 lists one
            // inverter's rows.
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/E1", "Ele1", "0", ""));
            if (PubParameterUnit.OutDoor_INV_Count >= 2)
                TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/E2", "Ele2", "0", ""));
            if (PubParameterUnit.OutDoor_INV_Count == 3)
                TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/E3", "Ele3", "0", ""));


            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/CRANK1", "CRANK1", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/CRANK2", "CRANK2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Windshield1", "WSG1", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Windshield2", "WSG2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Tc", "TC", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/Te", "TE", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T71", "T71", "0", "T"));
            // T72 and T73 use the same count tests as INV2 and INV3, which keeps each inverter's
            // rows in step.
            if (PubParameterUnit.OutDoor_INV_Count >= 2)
                TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T72", "T72", "0", "T"));
            if (PubParameterUnit.OutDoor_INV_Count == 3)
                TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T73", "T73", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/HeatSinkTemperature", "CFT", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T3", "CT", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T5", "T5", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T6", "T6", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/T7", "T7", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/EXV1", "EXV1", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/EXV2", "EXV2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/SV4", "SV4", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/SV7", "SV7", "0", ""));
            // SV8 has no two-inverter counterpart: it appears only when the count is exactly 3.
            if (PubParameterUnit.OutDoor_INV_Count == 3)
                TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/SV8", "SV8", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "ODU/ST1", "ST1Sta", "0", ""));

            // The IDU rows use the same field names and unit types as PubTrigger's IDU table.
            // "IDU/ONOFF" and "ODU/OnOff" both map to ONOFF, and "ODU/Tc" and "IDU/TC" both map to
            // TC. Field names are therefore not unique here; only display names serve as keys.
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/Power", "InDoorHP", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/Fault code", "ErrorCode", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/Run model", "RunModel", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/ONOFF", "ONOFF", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/SetTemperature", "SetTemperature", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/T1", "T1", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/Windshield", "WSP", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/EXV", "EXV", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/T2A", "T2A", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/T2B", "T2B", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/TC", "TC", "0", "T"));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/DSH", "DSH", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/ZLSSJGRD", "ZLSSJGRD", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/ZRSSJGLD", "ZRSSJGLD", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "IDU/ZRSJYXS", "ZRSJYXS", "0", ""));


            // Every MS row has an empty unit type. SVP, SVMC and SVME map to fields with an extra
            // leading M.
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/MHP1", "MHP1", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/MHP2", "MHP2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/MLP2", "MLP2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/MTM1", "MTM1", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/MTM2", "MTM2", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/MTM3", "MTM3", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/MEXV", "MEXV", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/SVP", "MSVP", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/SVMC", "MSVMC", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/SVME", "MSVME", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/DSCO", "DSCO", "0", ""));
            TableDataSearch.Rows.Add(funGetDataRow(TableDataSearch, "MS/TMP", "TMP", "0", ""));

        }

        //插入一行数据
        private static DataRow funGetDataRow(DataTable dt, string strdisplayName, string strDBProperty, string strApplyModel, string  strUnitType)
        {
            // As in PubTrigger, the row is detached until the caller adds it, and a missing column
            // makes the catch return a partly filled row.
            DataRow dr1 = dt.NewRow();
            try
            {
                dr1["display_Name"] = strdisplayName;
                dr1["db_Property"] = strDBProperty;
                dr1["apply_model"] = strApplyModel;
                dr1["unit_type"] = strUnitType;
                return dr1;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("触发插入一行值错误！", ex);
                return dr1;
            }
        }

        /// <summary>
        /// 获取曲线搜索系统参数列表
        /// </summary>
        /// <returns></returns>
        public static List<String> p_subGetSearchParameter()
        {
            // Created outside the try so that the catch can return it, possibly empty.
            List<string> lisTemp = new List<string>();
            try
            {
                // Both lookups in this class depend on this first call, because they query
                // TableDataSearch directly.
                if (!ParaCombInited)
                {
                    subInitSearchPara();
                    ParaCombInited = true;
                }
                // With OutDoor_INV_Count at 2, for example, this returns 84 names, from
                // "System/SCT" to "MS/TMP".
                for (int i = 0; i < TableDataSearch.Rows.Count; i++)
                {
                    lisTemp.Add(TableDataSearch.Rows[i]["display_Name"].ToString());
                }
                return lisTemp;
            }
            catch (Exception ex)
            {
                Logs.LogInfo("搜索获取参数列表错误！", ex);
                // After a build failure the list is empty, because the exception leaves before the
                // loop runs.
                return lisTemp;
            }
        }

        /// <summary>
        /// 获取曲线搜索数据对应的数据库字段对应关系
        /// </summary>
        /// <param name="strDisplayName"></param>
        /// <returns></returns>
        public static string funGetHistorySearchDBFeildName(string strDisplayName)
        {
            try
            {
                // Display names contain "/", which needs no escaping inside a quoted filter
                // literal; only single quotes are doubled. Lookups use the full display name, so
                // "T4" alone matches nothing and gives "", while "System/T4" gives "T4".
                DataRow[] rowTemps = TableDataSearch.Select("display_Name = '" + (strDisplayName ?? "").Replace("'", "''") + "'");
                // For example, "ODU/INV3" gives "CF3" only if the table was built with a count of
                // 3. Otherwise that row is absent and the result is "".
                return rowTemps[0]["db_Property"].ToString();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取触发实体错误！", ex);
                return "";
            }
        }

        /// <summary>
        /// Returns the unit type for a search display name, with the same empty and failure
        /// behaviour as the field lookup.
        /// </summary>
        public static string funGetHistorySearchUnitType(string strHistorySearchParameter)
        {
            try
            {
                DataRow[] rowTemps = TableDataSearch.Select("display_Name = '" + (strHistorySearchParameter ?? "").Replace("'", "''") + "'");
                // For example, "ODU/HP" gives "P", "System/HPS1" gives "", and a name not in the
                // table also gives "".
                return rowTemps[0]["unit_type"].ToString();
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取触发实体单位类型错误！", ex);
                return "";
            }
        }
    }
}
