/*
 * Builds localized lookup tables that pair chart parameter captions with fixed entity codes for
 * the SYS, ODU, IDU and MS groups. CreateCombParamTable loads the "plotw" section of the language
 * resources for "M_GraphsChartFrm" and splits each comma-separated caption string into the public
 * arrays. It then recreates the four DataTables and fills them row by row through funGetDataRow,
 * choosing the captions and codes by each system entry's model. All results live in public static
 * fields, so every reader sees the most recent full or partial build. G_boolLanguageInitFlag
 * becomes true only when the whole build finishes, and false when any step inside the try throws.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Model.Entity;
using CommonUnit.ControlUnit.Language;
using BLL;
using Model.Enum;



namespace CommonUnit
{
    /// <summary>
    /// Chart多语言参数
    /// </summary>
    public static class PubChartLanguagePara
    {
        public static String G_GraphsChartModel="";   
        /// <summary>
        /// Holds the captions split from the "parametertitle" entry; until CreateCombParamTable
        /// succeeds it has one empty element, so only index 0 is valid.
        /// </summary>
        public static String[] G_GraphsChartStrAddress = { "" };     
        /// <summary>
        /// SYS captions; the RHS branch reads indexes 0 to 5, so the resource string needs at least
        /// six comma-separated entries or the build stops with an index error.
        /// </summary>
        public static String[] G_GraphsChartSYS_StrArray = { "" };
        /// <summary>
        /// IDU captions; each branch that fills IDU reads positions 2, 6 to 10 and 12 to 15, so at
        /// least 16 entries are needed.
        /// </summary>
        public static String[] G_GraphsChartIDU_StrArray = { "" };
        /// <summary>
        /// ODU captions for RHS and RB; RHS reads positions as high as 50, so parameterodu must
        /// split into at least 51 entries.
        /// </summary>
        public static String[] G_GraphsChartODU_StrArray = { "" }; 
        /// <summary>
        /// ODU captions used only by the XDL branch, read at positions 0 to 16 in order, so at
        /// least 17 entries are needed.
        /// </summary>
        public static String[] G_GraphsChartODU_StrArrayXDL = { "" };        
        /// <summary>
        /// MS captions, read at positions 0 to 17 by the RHS branch only.
        /// </summary>
        public static String[] G_GraphsChartMS_StrArray = { "" };      
        /// <summary>
        /// Captions from the "parameterlist" entry; the table build below does not read them.
        /// </summary>
        public static String[] G_GraphsChartList_StrArray = { "" };
         
        /// <summary>
        /// These tables stay null until the first call of CreateCombParamTable and are replaced by
        /// new instances on every call.
        /// </summary>
        public static DataTable G_GraphsChartTableParaSYS;     
        public static DataTable G_GraphsChartTableParaODU;              
        public static DataTable G_GraphsChartTableParaIDU;     
        public static DataTable G_GraphsChartTableParaMS;

        /// <summary>
        /// Reads true only after a full build. An exception inside the build's try resets it to
        /// false, while an exception before the try, such as a missing dictionary key, leaves it as
        /// it was.
        /// </summary>
        public static Boolean G_boolLanguageInitFlag = false;

        /// <summary>
        /// Returns a detached row made from dt's schema with the three values set. The caller still
        /// has to add it, and to the same table, because a row from NewRow belongs to the table
        /// that made it.
        /// </summary>
        private static DataRow funGetDataRow(DataTable dt, String strid_par, String strshow_par, String strentity_par)
        {
            // NewRow sits outside the try, so a null dt throws straight to the caller instead of
            // being logged.
            DataRow drRowTemp = dt.NewRow();
            try
            {
                // For the ODU and IDU tables id_par is Int32, so a string id such as "12" is
                // converted on assignment; a non-numeric id would throw here.
                drRowTemp["id_par"] = strid_par;
                drRowTemp["show_par"] = strshow_par;
                // The SYS table names this column "Entity_par"; the lowercase name still resolves
                // because DataTable column lookup falls back to a case-insensitive match.
                drRowTemp["entity_par"] = strentity_par;
               
                return drRowTemp;
            }
            catch (Exception ex)
            {
               // On failure the row is returned with whatever columns were set before the error,
               // so the caller adds a partly empty row rather than stopping the build.
               CommonUnit.LogUnit.Logs.LogInfo("触发插入一行值错误！",ex);
               return drRowTemp;
            }
        }

        /// <summary>
        /// Rebuilds all caption arrays and parameter tables from the current language resources and
        /// the given system configuration. Calling it again after a language change or a new
        /// configuration refreshes the static state.
        /// </summary>
        public static void CreateCombParamTable(Dictionary<string, List<ConfigTree>> dicSystemAddress)
        {
            // These indexer reads are outside the try, so a dictionary without any of the keys
            // SYSTEM, ODU, IDU or MS throws KeyNotFoundException to the caller and leaves the flag
            // unchanged.
            List<ConfigTree> lSYS = dicSystemAddress["SYSTEM"];
            List<ConfigTree> lODU = dicSystemAddress["ODU"];
            List<ConfigTree> lIDU = dicSystemAddress["IDU"];
            List<ConfigTree> lMS = dicSystemAddress["MS"];
            try
            {
                // Loads the language resources for the chart form; the nested "plotw" table
                // carries the comma-separated caption lists read below.
                Hashtable retSCabinet = LanguageUnit.SetInitLanguageByWPF("M_GraphsChartFrm", false);
                // A missing "plotw" key makes the Hashtable return null. That surfaces as a
                // NullReferenceException at the first Split, which is caught below and sets the
                // flag to false.
                Hashtable htSCabinetplotw = (Hashtable)retSCabinet["plotw"];

                // Split keeps empty entries, so "a,,b" yields three captions with an empty one in
                // the middle, and every later position keeps its index. These positions are what
                // the branches below reference.
                G_GraphsChartSYS_StrArray = ((String)htSCabinetplotw["parametersys"]).Split(new Char[] { ',' });  
                G_GraphsChartODU_StrArray = ((String)htSCabinetplotw["parameterodu"]).Split(new Char[] { ',' });

                // Separate caption list that only the XDL branch uses for its ODU rows.
                G_GraphsChartODU_StrArrayXDL = ((String)htSCabinetplotw["parameteroduxdl"]).Split(new Char[] { ',' });

                G_GraphsChartIDU_StrArray = ((String)htSCabinetplotw["parameteridu"]).Split(new Char[] { ',' });
                G_GraphsChartMS_StrArray = ((String)htSCabinetplotw["parameterms"]).Split(new Char[] { ',' });               
                G_GraphsChartList_StrArray = ((String)htSCabinetplotw["parameterlist"]).Split(new Char[] { ',' });
                
                // Title captions; the table build itself does not use them.
                G_GraphsChartStrAddress = ((String)htSCabinetplotw["parametertitle"]).Split(new Char[] { ',' });   

                // The SYS table is replaced without clearing the previous instance, whereas the
                // ODU and IDU tables below are cleared first.
                G_GraphsChartTableParaSYS = new DataTable("table_graphsShow_SYS_par");
                G_GraphsChartTableParaSYS.Columns.Add("id_par", Type.GetType("System.String"));
                G_GraphsChartTableParaSYS.Columns.Add("show_par", Type.GetType("System.String"));
                G_GraphsChartTableParaSYS.Columns.Add("Entity_par", Type.GetType("System.String"));

                // Clear empties the old instance itself, so any control or variable still holding
                // that old table sees it become empty before the new table is assigned.
                if (G_GraphsChartTableParaODU != null) G_GraphsChartTableParaODU.Clear();
                G_GraphsChartTableParaODU = new DataTable("table_graphsShow_ODU_par");
                // Unlike in SYS and MS, id_par here is typed Int32. Sorting or filtering on it in
                // these two tables is therefore numeric (10 after 9), while in SYS and MS it
                // compares as text ("10" before "9").
                G_GraphsChartTableParaODU.Columns.Add("id_par", Type.GetType("System.Int32"));
                G_GraphsChartTableParaODU.Columns.Add("show_par", Type.GetType("System.String"));
                G_GraphsChartTableParaODU.Columns.Add("entity_par", Type.GetType("System.String"));

                // Same pattern as ODU: the old IDU table is emptied, then replaced by a fresh one
                // with an Int32 id_par.
                if (G_GraphsChartTableParaIDU != null) G_GraphsChartTableParaIDU.Clear();
                G_GraphsChartTableParaIDU = new DataTable("table_graphsShow_IDU_par");
                G_GraphsChartTableParaIDU.Columns.Add("id_par", Type.GetType("System.Int32"));
                G_GraphsChartTableParaIDU.Columns.Add("show_par", Type.GetType("System.String"));
                G_GraphsChartTableParaIDU.Columns.Add("entity_par", Type.GetType("System.String"));

                // The MS table is created on every call even when no RHS system is present, so it
                // is not null after a build that got this far.
                G_GraphsChartTableParaMS = new DataTable("table_graphsShow_MS_par");
                G_GraphsChartTableParaMS.Columns.Add("id_par", Type.GetType("System.String"));
                G_GraphsChartTableParaMS.Columns.Add("show_par", Type.GetType("System.String"));
                G_GraphsChartTableParaMS.Columns.Add("entity_par", Type.GetType("System.String"));
                
                // Rows are appended once per system entry. Two systems of the same model therefore
                // add the same parameters twice, because the tables are not de-duplicated.
                foreach (ConfigTree ct in lSYS)
                {
                    // Each model chooses its own subset of captions and entity codes; the id_par
                    // value is the row's position within its group, not the caption index.
                    switch (ct.SystemModelEnum)
                    {
                        // The RHS branch fills all four tables and is the only one that reads the
                        // MS captions.
                        case E_SystemModel.RHS:
                            // SYS rows for RHS take captions 0 to 5 in order, so here id_par
                            // equals the caption index.
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "0", G_GraphsChartSYS_StrArray[0], "HPS1"));
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "1", G_GraphsChartSYS_StrArray[1], "LPS2"));
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "2", G_GraphsChartSYS_StrArray[2], "Tcs"));
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "3", G_GraphsChartSYS_StrArray[3], "Tes"));
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "4", G_GraphsChartSYS_StrArray[4], "MEE"));
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "5", G_GraphsChartSYS_StrArray[5], "CFFC"));
                           
                            // Worked example of the mapping: row id "0" shows ODU caption 4 with
                            // code "FP", and row id "6" shows caption 45 with code "CF3". The ids
                            // run from 0 to 31 while the caption indexes jump around.
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "0", G_GraphsChartODU_StrArray[4], "FP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "1", G_GraphsChartODU_StrArray[9], "OET"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "2", G_GraphsChartODU_StrArray[10], "HP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "3", G_GraphsChartODU_StrArray[11], "LP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "4", G_GraphsChartODU_StrArray[13], "CF1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "5", G_GraphsChartODU_StrArray[14], "CF2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "6", G_GraphsChartODU_StrArray[45], "CF3"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "7", G_GraphsChartODU_StrArray[16], "Ele1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "8", G_GraphsChartODU_StrArray[17], "Ele2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "9", G_GraphsChartODU_StrArray[46], "Ele3"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "10", G_GraphsChartODU_StrArray[18], "CRANK1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "11", G_GraphsChartODU_StrArray[19], "CRANK2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "12", G_GraphsChartODU_StrArray[21], "HRHE"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "13", G_GraphsChartODU_StrArray[22], "WSG1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "14", G_GraphsChartODU_StrArray[23], "WSG2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "15", G_GraphsChartODU_StrArray[24], "TC"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "16", G_GraphsChartODU_StrArray[25], "TE"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "17", G_GraphsChartODU_StrArray[26], "T71"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "18", G_GraphsChartODU_StrArray[27], "T72"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "19", G_GraphsChartODU_StrArray[47], "T73"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "20", G_GraphsChartODU_StrArray[28], "CFT"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "21", G_GraphsChartODU_StrArray[49], "T3A"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "22", G_GraphsChartODU_StrArray[50], "T3C"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "23", G_GraphsChartODU_StrArray[30], "T5"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "24", G_GraphsChartODU_StrArray[31], "T6"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "25", G_GraphsChartODU_StrArray[32], "T7"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "26", G_GraphsChartODU_StrArray[40], "SV4"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "27", G_GraphsChartODU_StrArray[41], "SV5"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "28", G_GraphsChartODU_StrArray[42], "SV6"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "29", G_GraphsChartODU_StrArray[43], "SV7"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "30", G_GraphsChartODU_StrArray[48], "SV8"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "31", G_GraphsChartODU_StrArray[44], "ST1sta"));
                           
                            // The IDU block is identical in RHS, RB and XDL: ten rows using
                            // captions 2, 6 to 10 and 12 to 15.
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "0", G_GraphsChartIDU_StrArray[2], "FP"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "1", G_GraphsChartIDU_StrArray[6], "T1"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "2", G_GraphsChartIDU_StrArray[7], "WSP"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "3", G_GraphsChartIDU_StrArray[8], "EXV"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "4", G_GraphsChartIDU_StrArray[9], "T2A"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "5", G_GraphsChartIDU_StrArray[10], "T2B"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "6", G_GraphsChartIDU_StrArray[12], "DSH"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "7", G_GraphsChartIDU_StrArray[13], "ZLSSJGRD"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "8", G_GraphsChartIDU_StrArray[14], "ZRSSJGLD"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "9", G_GraphsChartIDU_StrArray[15], "ZRSJYXS"));

                            // MS rows are added only for RHS: 18 rows whose ids and caption
                            // indexes match one to one, from 0 to 17.
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "0", G_GraphsChartMS_StrArray[0], "MHP1"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "1", G_GraphsChartMS_StrArray[1], "MHP2"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "2", G_GraphsChartMS_StrArray[2], "MLP2"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "3", G_GraphsChartMS_StrArray[3], "MTM1"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "4", G_GraphsChartMS_StrArray[4], "MTM2"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "5", G_GraphsChartMS_StrArray[5], "MTM3"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "6", G_GraphsChartMS_StrArray[6], "MEXV"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "7", G_GraphsChartMS_StrArray[7], "MSVP"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "8", G_GraphsChartMS_StrArray[8], "MSVMC"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "9", G_GraphsChartMS_StrArray[9], "MSVME"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "10", G_GraphsChartMS_StrArray[10], "DSH"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "11", G_GraphsChartMS_StrArray[11], "ACSH"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "12", G_GraphsChartMS_StrArray[12], "SSH"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "13", G_GraphsChartMS_StrArray[13], "Tps1"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "14", G_GraphsChartMS_StrArray[14], "Tps2"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "15", G_GraphsChartMS_StrArray[15], "Tps3"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "16", G_GraphsChartMS_StrArray[16], "SJPQGRD"));
                            G_GraphsChartTableParaMS.Rows.Add(funGetDataRow(G_GraphsChartTableParaMS, "17", G_GraphsChartMS_StrArray[17], "MS_DYCGRD"));
                            // After this break, each RHS system has contributed 6 SYS, 32 ODU, 10
                            // IDU and 18 MS rows.
                            break;
                        // RB adds no MS rows, so a configuration with only RB systems leaves the
                        // MS table with columns but no rows.
                        case E_SystemModel.RB:
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "0", G_GraphsChartSYS_StrArray[0], "HPS1"));
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "1", G_GraphsChartSYS_StrArray[1], "LPS2"));                           
                            // Caption index 4 is placed under id "2", so RB's ids stay consecutive
                            // although captions 2 and 3 are skipped.
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "2", G_GraphsChartSYS_StrArray[4], "MEE"));
                           
                            // RB's ODU list starts with "RER" at caption 2 and then shares most
                            // codes with RHS, with ids shifted. The same code therefore carries a
                            // different id_par per model: "FP" is 0 for RHS and 1 for RB.
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "0", G_GraphsChartODU_StrArray[2], "RER"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "1", G_GraphsChartODU_StrArray[4], "FP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "2", G_GraphsChartODU_StrArray[9], "OET"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "3", G_GraphsChartODU_StrArray[10], "HP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "4", G_GraphsChartODU_StrArray[11], "LP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "5", G_GraphsChartODU_StrArray[13], "CF1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "6", G_GraphsChartODU_StrArray[14], "CF2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "7", G_GraphsChartODU_StrArray[16], "Ele1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "8", G_GraphsChartODU_StrArray[17], "Ele2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "9", G_GraphsChartODU_StrArray[18], "CRANK1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "10", G_GraphsChartODU_StrArray[19], "CRANK2"));                                                    
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "11", G_GraphsChartODU_StrArray[22], "WSG1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "12", G_GraphsChartODU_StrArray[23], "WSG2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "13", G_GraphsChartODU_StrArray[24], "TC"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "14", G_GraphsChartODU_StrArray[25], "TE"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "15", G_GraphsChartODU_StrArray[26], "T71"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "16", G_GraphsChartODU_StrArray[27], "T72"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "17", G_GraphsChartODU_StrArray[28], "CFT"));
                            // "CT" with caption 29 appears only in the RB list.
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "18", G_GraphsChartODU_StrArray[29], "CT"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "19", G_GraphsChartODU_StrArray[30], "T5"));
 
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "20", G_GraphsChartODU_StrArray[32], "T7"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "21", G_GraphsChartODU_StrArray[33], "EXV1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "22", G_GraphsChartODU_StrArray[34], "EXV2"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "23", G_GraphsChartODU_StrArray[40], "SV4"));                          
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "24", G_GraphsChartODU_StrArray[43], "SV7"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "25", G_GraphsChartODU_StrArray[44], "ST1sta"));
                            
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "0", G_GraphsChartIDU_StrArray[2], "FP"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "1", G_GraphsChartIDU_StrArray[6], "T1"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "2", G_GraphsChartIDU_StrArray[7], "WSP"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "3", G_GraphsChartIDU_StrArray[8], "EXV"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "4", G_GraphsChartIDU_StrArray[9], "T2A"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "5", G_GraphsChartIDU_StrArray[10], "T2B"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "6", G_GraphsChartIDU_StrArray[12], "DSH"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "7", G_GraphsChartIDU_StrArray[13], "ZLSSJGRD"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "8", G_GraphsChartIDU_StrArray[14], "ZRSSJGLD"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "9", G_GraphsChartIDU_StrArray[15], "ZRSJYXS"));
                            break;
                        // XDL reads its ODU captions from the separate parameteroduxdl list rather
                        // than parameterodu.
                        case E_SystemModel.XDL:
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "0", G_GraphsChartSYS_StrArray[0], "HPS1"));
                            // In XDL the SYS ids are "0" and "4", matching the caption indexes, so
                            // the ids here are not consecutive.
                            G_GraphsChartTableParaSYS.Rows.Add(funGetDataRow(G_GraphsChartTableParaSYS, "4", G_GraphsChartSYS_StrArray[4], "MEE"));

                            // Every XDL ODU row takes caption i for id i, from 0 to 16.
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "0", G_GraphsChartODU_StrArrayXDL[0], "FP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "1", G_GraphsChartODU_StrArrayXDL[1], "T4"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "2", G_GraphsChartODU_StrArrayXDL[2], "T3"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "3", G_GraphsChartODU_StrArrayXDL[3], "Ele1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "4", G_GraphsChartODU_StrArrayXDL[4], "T71"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "5", G_GraphsChartODU_StrArrayXDL[5], "CFT"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "6", G_GraphsChartODU_StrArrayXDL[6], "TC"));

                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "7", G_GraphsChartODU_StrArrayXDL[7], "HP"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "8", G_GraphsChartODU_StrArrayXDL[8], "CF1"));

                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "9", G_GraphsChartODU_StrArrayXDL[9], "EXV1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "10", G_GraphsChartODU_StrArrayXDL[10], "WSG1"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "11", G_GraphsChartODU_StrArrayXDL[11], "WSG2"));

                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "12", G_GraphsChartODU_StrArrayXDL[12], "SV4"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "13", G_GraphsChartODU_StrArrayXDL[13], "SV5"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "14", G_GraphsChartODU_StrArrayXDL[14], "SV6"));                           
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "15", G_GraphsChartODU_StrArrayXDL[15], "ST1Sta"));
                            G_GraphsChartTableParaODU.Rows.Add(funGetDataRow(G_GraphsChartTableParaODU, "16", G_GraphsChartODU_StrArrayXDL[16], "CRANK1"));

                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "0", G_GraphsChartIDU_StrArray[2], "FP"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "1", G_GraphsChartIDU_StrArray[6], "T1"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "2", G_GraphsChartIDU_StrArray[7], "WSP"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "3", G_GraphsChartIDU_StrArray[8], "EXV"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "4", G_GraphsChartIDU_StrArray[9], "T2A"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "5", G_GraphsChartIDU_StrArray[10], "T2B"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "6", G_GraphsChartIDU_StrArray[12], "DSH"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "7", G_GraphsChartIDU_StrArray[13], "ZLSSJGRD"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "8", G_GraphsChartIDU_StrArray[14], "ZRSSJGLD"));
                            G_GraphsChartTableParaIDU.Rows.Add(funGetDataRow(G_GraphsChartTableParaIDU, "9", G_GraphsChartIDU_StrArray[15], "ZRSJYXS"));
                            break;
                        // PMV104 and any other model add nothing, so for them the tables keep only
                        // their columns, yet the flag still becomes true.
                        case E_SystemModel.PMV104:
                        
                            break;                        
                        default:
                            break;
                    }
                }
                // Reached only when every caption split and every row addition above succeeded; an
                // index error in any branch skips it.
                G_boolLanguageInitFlag = true;
            }
            catch (Exception ex)
            {
                // Rows already added stay in the new tables, so after an error the tables can hold
                // a partial set while the flag reports false.
                CommonUnit.LogUnit.Logs.LogInfo("初始曲线图多语言错误！",ex);
                G_boolLanguageInitFlag = false;
            } 
        }
    }   
}
