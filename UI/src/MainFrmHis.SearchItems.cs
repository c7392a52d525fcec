/*
 * Builds the list of history parameters that the search drop-down offers, then loads their display
 * texts into it. SearchComboxInit first reads the four connection lists. It then replaces the
 * shared PubParameterUnit.G_SearchHis_TablePara with a new four-column table. Next it walks the
 * SYSTEM list and appends a fixed block of rows for each system, chosen by its SystemModelEnum,
 * with some outdoor rows gated by PubParameterUnit.OutDoor_INV_Count. Each display text is a
 * section prefix from G_SearchHisStrAddress, a slash, and a name taken by index from one of the
 * shared name arrays. When the table is complete, the drop-down is cleared, refilled from column 0
 * of each row in table order, and given back its earlier text, so list position n and table row n
 * describe the same parameter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Microsoft.VisualBasic.PowerPacks;
using BLL;
using DAL;
using AutoMapper;
using Model;
using Model.Entity;
using Model.Enum;

using CommonUnit;
using Popup;
using LogUnit = CommonUnit.LogUnit;

namespace UI
{
	public partial class MainFrmHis : Form
	{
		/// <summary>
		/// Rebuilds the shared history-parameter table from the configured systems and reloads the
		/// search drop-down from it. Each row holds display text, entity code, unit hint and scope.
		/// Rows are added once per configured system, so two systems of the same model add the same
		/// rows twice; nothing removes duplicates. Any failure is logged by the catch below and
		/// never reaches the caller.
		/// </summary>
		private void SearchComboxInit( Dictionary<string, List<Model.Entity.ConfigTree>> dicSystemAddress)
		{
            // Every name index used below must exist in its array. The highest indices are 3 for
            // G_SearchHisStrAddress, 24 for the system names, 47 for the RHS outdoor names, 31 for
            // the RB outdoor names, 22 for the plain outdoor names, 16 for the indoor names and 21
            // for the mode-switch names. A shorter array throws IndexOutOfRangeException partway
            // through a block. By then the new table has already been assigned to the shared field
            // and holds only the rows added so far.
            try
            {
                // All four keys must be present. A missing key throws KeyNotFoundException here,
                // before the shared table is replaced, so the old table and the old drop-down
                // contents stay as they were.
                List<Model.Entity.ConfigTree> SysConETV = dicSystemAddress["SYSTEM"];//系统的所有连接
                List<Model.Entity.ConfigTree> ODUConETV = dicSystemAddress["ODU"];//ODU的所有连接
                List<Model.Entity.ConfigTree> IDUConETV = dicSystemAddress["IDU"];//IDU的所有连接
                List<Model.Entity.ConfigTree> MSConETV = dicSystemAddress["MS"];//MS的所有连接

                // The shared table is replaced on every call rather than cleared. Anything still
                // holding the previous instance keeps the old rows.
                PubParameterUnit.G_SearchHis_TablePara = new System.Data.DataTable("table_SearchHis_par");
                // Column order matters: the fill loop below reads the display text as column 0 and
                // the entity code as column 1. funGetDataRow is called with values in the same
                // order as these columns are declared.
                PubParameterUnit.G_SearchHis_TablePara.Columns.Add( "Show_par" , Type.GetType( "System.String" ) );
                // Type.GetType with the full name of a core type resolves to the same type as
                // typeof(string), so all four columns are string columns. A DataColumn of this
                // kind accepts DBNull by default, so a row may carry no value in any of them.
                PubParameterUnit.G_SearchHis_TablePara.Columns.Add( "Entity_par" , Type.GetType( "System.String" ) );
                // The unit hint is one of "", "T", "P", "W", "C", "Ton" or "Type", chosen per row
                // below. An empty hint leaves the value without a display unit.
                PubParameterUnit.G_SearchHis_TablePara.Columns.Add( "Unit_par" , Type.GetType( "System.String" ) );//加 W C 等信息，用于调整显示单位
                // The scope column ("system", "odu", "idu" or "ms") is set per row and does not
                // always match the section prefix of the display text. For example, the TC row
                // under the system section is scoped "odu", and the RM row under the outdoor
                // section is scoped "system".
                PubParameterUnit.G_SearchHis_TablePara.Columns.Add( "Sysitem_par" , Type.GetType( "System.String" ) );
                // Both locals are only assigned after the model loop has finished. lselectText
                // therefore captures the drop-down text after the shared table has been replaced
                // but before the list is cleared and refilled.
                string lselectText, litemEntity;
                // Rows are appended in the order the systems appear in the SYSTEM list. Within
                // each system they follow the block's fixed order: system section, outdoor
                // section, indoor section, then mode-switch section. Worked example with
                // OutDoor_INV_Count = 2 and a list holding one RHS system followed by one RB
                // system: the RHS block adds 97 rows and the RB block adds 69. The table and the
                // drop-down both end with 166 entries, and the first 97 come from the RHS block.
                // An empty list adds no rows, and selecting index 0 on the empty drop-down later
                // throws into the catch.
                foreach( ConfigTree tempCon in  SysConETV )
                {
                    // Only the system list drives the rows; the model type of each system chooses
                    // the block. B2MULTIB adds no rows, and any model not listed here falls
                    // through without adding any.
                    switch( tempCon.SystemModelEnum )
                    {
                    // The RHS block always adds 18 system rows, 17 indoor rows and 20 mode-switch
                    // rows. Its outdoor section has 36 fixed rows, five more when
                    // OutDoor_INV_Count is at least 2, four more when it is exactly 3, and CRANK2
                    // whenever the count is not 1. Traced totals for the whole block: a count of 1
                    // gives 91 rows, 0 gives 92, 2 gives 97 and 3 gives 101.
                    case E_SystemModel.RHS:
                        // The display text joins prefix 0 of G_SearchHisStrAddress to a system
                        // name. Here that is system name index 2. No block reads system name index
                        // 0 or 1, so whatever those entries hold never reaches the drop-down.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[2] , "ODUCs" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[3] , "IDUCs" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[4] , "IDU_OCs" , "" , "system" ) );
                        // In both the RHS and RB system sections, RM uses the "Type" hint. The XDL
                        // system section uses "W" for the same entity code and scope, so RM values
                        // can be shown differently depending on which model block added the row.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[5] , "RM" , "Type" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[6] , "Defrosting" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[7] , "RO" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[8] , "Preheat1" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[9] , "OTR" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[10] , "OW" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[11] , "T4" , "T" , "system" ) );
                        // The name indices in this block skip 12 to 15 and 22, so those system
                        // parameter names are not offered for this model. TC and TE here are
                        // scoped "odu" while their neighbours are "system".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[16] , "TC" , "T" , "odu" ) );
                        // Tcs (index 17) and Tes (index 19) exist only in this RHS block. The RB
                        // and XDL system sections jump from 16 to 18 to 20, so those two names are
                        // never offered for them.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[17] , "Tcs" , "T" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[18] , "TE" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[19] , "Tes" , "T" , "system" ) );
                        // Rows from index 20 onward (MEE, SCM, SPS, MutSta) are read by every
                        // block. MEE keeps the "system" scope in all of them, while only its hint
                        // varies by model.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[20] , "MEE" , "T" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[21] , "SCM" , "" , "system" ) );
                        // SPS and MutSta are taken from system names 23 and 24 in all three
                        // blocks. Even so, they are scoped "odu" in each of them, so the scope
                        // column does not follow the name array a row came from.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[23] , "SPS" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[24] , "MutSta" , "" , "odu" ) );

                        // For SSM the outdoor names come from the RHS outdoor array, which has its
                        // own index layout. Index 1 here is not the same parameter as index 1 in
                        // the RB or plain outdoor arrays used by the other models.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[1] , "MHP" , "Ton" , "odu" ) );
                        // The RHS outdoor section reads names 1 to 47 of
                        // G_SearchHisRHSODU_StrArray. It never reads index 0 or index 22, so that
                        // array needs at least 48 entries. Index 1, just above, is MHP with the
                        // "Ton" hint, which the RB block shares and the XDL block leaves empty.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[2] , "RER" , "" , "odu" ) );
                        // ONOFF under the RHS outdoor section has an empty hint. The RB and XDL
                        // outdoor ONOFF rows use "W", and every indoor ONOFF row also uses "W".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[3] , "ONOFF" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[4] , "FP" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[5] , "RM" , "Type" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[6] , "NMS" , "" , "odu" ) );
                        // MSS and PIC sit in the outdoor section but are scoped "system". Both
                        // appear only in this RHS block; neither the RB nor the XDL outdoor array
                        // is read for them.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[7] , "MSS" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[8] , "PIC" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[9] , "OET" , "T" , "odu" ) );
                        // HP and LP both use the "P" hint here and in the RB block. The XDL
                        // outdoor section adds HP but has no LP row.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[10] , "HP" , "P" , "odu" ) );//HP
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[11] , "LP" , "P" , "odu" ) );//LP
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[12] , "CODQ" , "" , "odu" ) );// CODQ   
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[13] , "CF1" , "" , "odu" ) );// CF1
                        // Rows for the second unit are added when OutDoor_INV_Count is at least 2,
                        // and rows for the third only when it is exactly 3. With a count of 2, CF2
                        // is added and CF3 is not. With a count of 4, CF2 is added but CF3 is not,
                        // because this test is an equality.
                        if( PubParameterUnit.OutDoor_INV_Count >= 2 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[14] , "CF2" , "" , "odu" ) );// CF2
                        // The same two tests gate other unit-numbered rows: Ele2 and Ele3, T72 and
                        // T73, and SV8 on the "== 3" test, with SV3d and SV3e on the ">= 2" test.
                        // Traced for a count of 3: CF1 to CF3, Ele1 to Ele3 and T71 to T73 all
                        // appear, nine rows where a count of 1 gives three.
                        if( PubParameterUnit.OutDoor_INV_Count == 3 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[15] , "CF3" , "" , "odu" ) );// CF3
                        // CFFC is not gated by OutDoor_INV_Count and is scoped "system" although
                        // it sits among per-unit "odu" rows. No other block adds a CFFC row.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[16] , "CFFC" , "" , "system" ) );// CFFC
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[17] , "Ele1" , "" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count >= 2 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[18] , "Ele2" , "" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count == 3 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[19] , "Ele3" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[20] , "CRANK1" , "" , "odu" ) );
                        // This test differs from the ">= 2" tests around it. CRANK2 is also added
                        // when the count is 0 or above 3, and left out only when it is exactly 1.
                        if( PubParameterUnit.OutDoor_INV_Count != 1 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[21] , "CRANK2" , "" , "odu" ) );
                        // After CRANK2 at index 21 the reads continue at 23, so name index 22 of
                        // the RHS outdoor array is never offered. HRHE at index 23 is added by no
                        // other block.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[23] , "HRHE" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[24] , "WSG1" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[25] , "WSG2" , "" , "odu" ) );
                        // In this block TC is added four times: system index 16, outdoor index 26,
                        // indoor index 11 and mode-switch index 20. TE is added three times. Every
                        // one of these rows is scoped "odu" and carries "T", so only the prefix in
                        // the display text separates them.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[26] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[27] , "TE" , "T" , "odu" ) );
                        // T71 is added for any unit count; T72 and T73 below follow the ">= 2" and
                        // "== 3" tests. A count of 2 therefore yields T71 and T72, which matches
                        // the CF and Ele rows for the same count.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[28] , "T71" , "T" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count >= 2 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[29] , "T72" , "T" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count == 3 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[30] , "T73" , "T" , "odu" ) );
                        // CFT is the one temperature row that every outdoor section adds without a
                        // unit test: RHS index 31, RB index 23, plain index 16. The CT rows after
                        // it also appear in all three blocks.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[31] , "CFT" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[32] , "CT" , "T" , "odu" ) );
                        // Indices 32 and 33 both map to entity code "CT". The entity code is
                        // therefore not unique within a model, and only the display text tells the
                        // two rows apart.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[33] , "CT" , "T" , "odu" ) );
                        // T5, T6 and T7 are read from indices 34 to 36 and are not gated. The RB
                        // block adds T5 and T7 but not T6. The XDL outdoor section adds none of
                        // the three.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[34] , "T5" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[35] , "T6" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[36] , "T7" , "T" , "odu" ) );
                        // SV3a to SV3e exist only in this RHS block and use the "W" hint like the
                        // other SV rows. Across the three blocks, SV4 and SV7 are the SV rows they
                        // have in common.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[37] , "SV3a" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[38] , "SV3b" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[39] , "SV3c" , "W" , "odu" ) );
                        // SV3d and SV3e depend on at least two units, while SV8 further down needs
                        // exactly three. SV3a to SV3c are always added.
                        if( PubParameterUnit.OutDoor_INV_Count >= 2 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[40] , "SV3d" , "W" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count >= 2 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[41] , "SV3e" , "W" , "odu" ) );
                        // SV4 to SV7 are added without a unit test. SV5 also appears in the XDL
                        // block, SV6 in no other block, and SV4 and SV7 in all three.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[42] , "SV4" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[43] , "SV5" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[44] , "SV6" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[45] , "SV7" , "W" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count == 3 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[46] , "SV8" , "W" , "odu" ) );
                        // ST1sta is the last outdoor row in every block. It is read from the
                        // highest outdoor index each block uses: 47 here, 31 in RB and 22 in XDL.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRHSODU_StrArray[47] , "ST1sta" , "" , "odu" ) );

                        // The indoor block reads the same indoor name array and entity codes for
                        // SSM, B2B and MULTIB2B. Only the IDHPs unit hint differs: it is "Ton" for
                        // MULTIB2B and empty for the others.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[0] , "IDUTypes" , "W" , "idu" ) );
                        // Indoor names 0 to 16 are each read once, so the indoor array needs at
                        // least 17 entries. Every indoor row is scoped "idu" except TC. IDHPs,
                        // read from index 1, carries an empty hint here while the outdoor MHP row
                        // uses "Ton".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[1] , "IDHPs" , "" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[2] , "FP" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[3] , "RunModel" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[4] , "ONOFF" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[5] , "DSPRT" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[6] , "T1" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[7] , "WSP" , "" , "idu" ) );
                        // The indoor EXV row has no hint and uses entity code "EXV". It is
                        // distinct from the outdoor EXV1 and EXV2 codes used by the RB and XDL
                        // blocks.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[8] , "EXV" , "" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[9] , "T2A" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[10] , "T2B" , "T" , "idu" ) );
                        // TC appears in the indoor section but is scoped "odu", like TC in the
                        // other sections.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[11] , "TC" , "T" , "odu" ) );
                        // DSH is added with scope "idu" here and again in the RHS mode-switch
                        // section with scope "ms". The entity code repeats within the block, and
                        // the pair is told apart by scope and prefix.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[12] , "DSH" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[13] , "ZLSSJGRD" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[14] , "ZRSSJGLD" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[15] , "ZRSJYXS" , "C" , "idu" ) );
                        // DSPRT is added a second time from name index 16, with the same entity
                        // code as index 5. The two rows differ only in display text.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[16] , "DSPRT" , "T" , "idu" ) );

                        // The mode-switch section is built only for SSM. B2B and MULTIB2B systems
                        // add no "ms" rows.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[0] , "MHP1" , "P" , "ms" ) );
                        // The mode-switch section uses prefix 3 of G_SearchHisStrAddress and reads
                        // up to index 21, so G_SearchHisMS_StrArray needs at least 22 entries.
                        // MHP1, MHP2 and MLP2 carry "P", while the outdoor MHP row uses "Ton".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[1] , "MHP2" , "P" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[2] , "MLP2" , "P" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[3] , "MTM1" , "T" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[4] , "MTM2" , "T" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[5] , "MTM3" , "T" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[6] , "MEXV" , "" , "ms" ) );
                        // The valve rows MEXV, MSVP, MSVMC and MSVME carry no hint, like the
                        // outdoor EXV and indoor EXV rows.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[7] , "MSVP" , "" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[8] , "MSVMC" , "" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[9] , "MSVME" , "" , "ms" ) );
                        // Mode-switch name indices 10 and 18 are skipped, so those names are not
                        // offered.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[11] , "DSH" , "C" , "ms" ) );
                        // DSH, ACSH and SSH use the "C" hint. This DSH is the second DSH row in
                        // the RHS block; the first is the indoor one with scope "idu".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[12] , "ACSH" , "C" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[13] , "SSH" , "C" , "ms" ) );
                        // Tps1 to Tps3 use the "P" hint even though their entity codes begin with
                        // T. The hint is set per row and cannot be inferred from the code.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[14] , "Tps1" , "P" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[15] , "Tps2" , "P" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[16] , "Tps3" , "P" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[17] , "SJPQGRD" , "C" , "ms" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[19] , "MS_DYCGRD" , "C" , "ms" ) );
                        // TC and TE close the mode-switch section but keep the "odu" scope. They
                        // are the only rows here not scoped "ms".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[20] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[3] + "/" + PubParameterUnit.G_SearchHisMS_StrArray[21] , "TE" , "T" , "odu" ) );

                        // C# does not allow one case to fall into the next, so each model adds
                        // only its own block. A system list of one RHS system never receives RB or
                        // XDL rows.
                        break;
                    // The RB block adds 21 system rows and 17 indoor rows, and no mode-switch
                    // rows. Its outdoor section holds 27 fixed rows, plus CF2, Ele2, CRANK2 and
                    // T72 whenever OutDoor_INV_Count is not 1. The block totals 65 rows for a
                    // count of 1 and 69 for any other count.
                    case E_SystemModel.RB:
                        // System rows for indices 2 to 11 match the RHS block row for row in
                        // entity code, hint and scope. A change to one of them must be repeated in
                        // both places to keep the two models consistent.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[2] , "ODUCs" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[3] , "IDUCs" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[4] , "IDU_OCs" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[5] , "RM" , "Type" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[6] , "Defrosting" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[7] , "RO" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[8] , "Preheat1" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[9] , "OTR" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[10] , "OW" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[11] , "T4" , "T" , "system" ) );
                        // B2B adds HPS1, LPS2, T2AAve and T2BAve from system name indices 12 to
                        // 15, which SSM skips. The MEE unit hint is "P" here, where SSM uses "T".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[12] , "HPS1" , "P" , "system" ) );//HP
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[13] , "LPS2" , "P" , "system" ) );//LP
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[14] , "T2AAve" , "T" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[15] , "T2BAve" , "T" , "system" ) );
                        // TC and TE are read from system indices 16 and 18. Index 17 (Tcs) and
                        // index 19 (Tes) are skipped, as in the XDL block.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[16] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[18] , "TE" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[20] , "MEE" , "P" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[21] , "SCM" , "" , "system" ) );
                        // PM, read from system index 22, is offered by the RB and XDL blocks. The
                        // RHS block does not read this index.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[22] , "PM" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[23] , "SPS" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[24] , "MutSta" , "" , "odu" ) );

                        // B2B uses the RB outdoor array. Its indices do not line up with the RHS
                        // array used by SSM, so rows cannot be copied between the two blocks
                        // without remapping the indices.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[1] , "MHP" , "Ton" , "odu" ) );
                        // The RB outdoor array is read at every index from 1 to 31, so it needs at
                        // least 32 entries. Index 0 is never read.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[2] , "RER" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[3] , "ONOFF" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[4] , "FP" , "W" , "odu" ) );
                        // For B2B the RM row under the outdoor section has unit hint "W", where
                        // SSM uses "Type".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[5] , "RM" , "W" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[6] , "NMS" , "" , "odu" ) );
                        // The same parameter sits at different indices in the three outdoor
                        // arrays. OET is index 9 for RHS, 7 here and 6 for the plain array. CODQ
                        // is 12, 10 and 8.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[7] , "OET" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[8] , "HP" , "P" , "odu" ) );//HP
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[9] , "LP" , "P" , "odu" ) );//LP
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[10] , "CODQ" , "" , "odu" ) );// CODQ   
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[11] , "CF1" , "" , "odu" ) );// CF1
                        // In the B2B block every second-unit row uses "!= 1". A third unit adds no
                        // rows, and a count of 0 still adds the second-unit rows.
                        if( PubParameterUnit.OutDoor_INV_Count != 1 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[12] , "CF2" , "" , "odu" ) );// CF2
                        // Traced for this block's outdoor section: a count of 1 gives 27 rows. A
                        // count of 0, 2, 3 or more adds CF2, Ele2, CRANK2 and T72, giving 31.
                        // There is no third-unit row to add.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[13] , "Ele1" , "" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count != 1 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[14] , "Ele2" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[15] , "CRANK1" , "" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count != 1 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[16] , "CRANK2" , "" , "odu" ) );
                        // WSG1 and WSG2 are added without any unit test in all three blocks.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[17] , "WSG1" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[18] , "WSG2" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[19] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[20] , "TE" , "T" , "odu" ) );
                        // T71 is always added, and T72 is added under the "!= 1" test. The RB
                        // block has no T73, so a count of 3 produces the same T7x rows as a count
                        // of 2.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[21] , "T71" , "T" , "odu" ) );
                        if( PubParameterUnit.OutDoor_INV_Count != 1 ) PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[22] , "T72" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[23] , "CFT" , "T" , "odu" ) );
                        // CT is added once here, from RB index 24. The RHS block adds it twice.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[24] , "CT" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[25] , "T5" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[26] , "T7" , "T" , "odu" ) );
                        // EXV1 and EXV2 both appear in the RB block. The XDL block adds EXV1 only,
                        // and the RHS outdoor section adds neither.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[27] , "EXV1" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[28] , "EXV2" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[29] , "SV4" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[30] , "SV7" , "W" , "odu" ) );
                        // ST1sta at index 31 is the last RB outdoor row and the highest RB outdoor
                        // index read.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisRBODU_StrArray[31] , "ST1sta" , "" , "odu" ) );

                        // The RB indoor rows are the same 17 as in the RHS block, including the
                        // empty IDHPs hint and the repeated DSPRT.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[0] , "IDUTypes" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[1] , "IDHPs" , "" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[2] , "FP" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[3] , "RunModel" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[4] , "ONOFF" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[5] , "DSPRT" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[6] , "T1" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[7] , "WSP" , "" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[8] , "EXV" , "" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[9] , "T2A" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[10] , "T2B" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[11] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[12] , "DSH" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[13] , "ZLSSJGRD" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[14] , "ZRSSJGLD" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[15] , "ZRSJYXS" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[16] , "DSPRT" , "T" , "idu" ) );
                        // The RB block ends here without a mode-switch section, so for RB systems
                        // the "ms" scope never appears in the table.
                        break;
                    // The XDL block never tests OutDoor_INV_Count. It always adds 15 system rows,
                    // 22 outdoor rows and 17 indoor rows, 54 in total per XDL system.
                    case E_SystemModel.XDL:
                        // MULTIB2B leaves out system name indices 8, 9 and 12 to 15, so Preheat1,
                        // OTR and the pressure and average rows are not offered.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[2] , "ODUCs" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[3] , "IDUCs" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[4] , "IDU_OCs" , "" , "system" ) );
                        // The XDL system-section RM row uses "W", where the RHS and RB system
                        // sections use "Type" for the same entity code.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[5] , "RM" , "W" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[6] , "Defrosting" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[7] , "RO" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[10] , "OW" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[11] , "T4" , "T" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[16] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[18] , "TE" , "T" , "odu" ) );
                        // MEE uses the "P" hint as in the RB block. The RHS block uses "T".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[20] , "MEE" , "P" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[21] , "SCM" , "" , "system" ) );
                        // PM and the rows after it match the RB block's system rows for indices 22
                        // to 24.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[22] , "PM" , "" , "system" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[23] , "SPS" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[0] + "/" + PubParameterUnit.G_SearchHisSYS_StrArray[24] , "MutSta" , "" , "odu" ) );

                        // MULTIB2B uses the plain outdoor array. No row here depends on
                        // OutDoor_INV_Count, so only first-unit rows appear. MHP has no unit hint
                        // here, where the other models use "Ton".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[1] , "MHP" , "" , "odu" ) );
                        // The plain outdoor array is read at indices 1 to 22, so it needs at least
                        // 23 entries. Each index gives one row and none is gated.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[2] , "RER" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[3] , "ONOFF" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[4] , "FP" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[5] , "RM" , "W" , "system" ) );
                        // OET sits at index 6 of the plain array, against 7 for RB and 9 for RHS.
                        // The pressure row HP follows at index 7.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[6] , "OET" , "T" , "odu" ) );
                        // HP is the only pressure row in this outdoor section. There is no LP row,
                        // unlike the RHS and RB blocks.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[7] , "HP" , "P" , "odu" ) );//HP
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[8] , "CODQ" , "" , "odu" ) );// CODQ   
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[9] , "CF1" , "" , "odu" ) );// CF1
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[10] , "Ele1" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[11] , "CRANK1" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[12] , "WSG1" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[13] , "WSG2" , "" , "odu" ) );
                        // The outdoor section here has TC but no TE. In the XDL block, TE comes
                        // only from the system section at index 18, also scoped "odu".
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[14] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[15] , "T71" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[16] , "CFT" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[17] , "CT" , "T" , "odu" ) );
                        // EXV1 is the only outdoor valve-opening row in this block. The RB block
                        // also adds EXV2.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[18] , "EXV1" , "" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[19] , "SV4" , "W" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[20] , "SV5" , "W" , "odu" ) );
                        // SV7 closes the SV rows here; this block offers SV4, SV5 and SV7.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[21] , "SV7" , "W" , "odu" ) );
                        // ST1sta at plain index 22 is the last outdoor row and the highest index
                        // this array is read at.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[1] + "/" + PubParameterUnit.G_SearchHisODU_StrArray[22] , "ST1sta" , "" , "odu" ) );

                        // The XDL indoor section reads the same 17 indoor names as the other
                        // blocks, with the same entity codes and scopes.
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[0] , "IDUTypes" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[1] , "IDHPs" , "Ton" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[2] , "FP" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[3] , "RunModel" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[4] , "ONOFF" , "W" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[5] , "DSPRT" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[6] , "T1" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[7] , "WSP" , "" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[8] , "EXV" , "" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[9] , "T2A" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[10] , "T2B" , "T" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[11] , "TC" , "T" , "odu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[12] , "DSH" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[13] , "ZLSSJGRD" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[14] , "ZRSSJGLD" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[15] , "ZRSJYXS" , "C" , "idu" ) );
                        PubParameterUnit.G_SearchHis_TablePara.Rows.Add( funGetDataRow( PubParameterUnit.G_SearchHis_TablePara , PubParameterUnit.G_SearchHisStrAddress[2] + "/" + PubParameterUnit.G_SearchHisIDU_StrArray[16] , "DSPRT" , "T" , "idu" ) );
                        // The XDL block ends here and, like RB, adds no mode-switch rows.
                        break;
                    // This model adds no rows. If every configured system is of this type, the
                    // table stays empty, and setting SelectedIndex below then throws.
                    case E_SystemModel.B2MULTIB:
                        break;
                    }
                }

                // The user's text is saved before Items.Clear, so it can be put back after the
                // list is reloaded and the first item selected.
                lselectText = ((Control)MainFrmHisDataSelction).Text;
                ((ComboBox)MainFrmHisDataSelction).Items.Clear();
                // The fill loop overwrites this on every pass, so after the loop it holds the
                // entity code of the last row; it stays empty when the table has no rows.
                litemEntity = "";
                // The loop starts at row 0 so that list index and table row index stay equal from
                // the first item on.
                int ieEnd = 0;
                // li is assigned in the loop body before the iterator reads it, so each step sets
                // le to the index just handled plus one.
                int li;
                // Setting le = li + 1 steps by one, so every table row is visited in order.
                // Because the list was just cleared, inserting at index le appends, and list index
                // equals table row index.
                for( int le = ieEnd ; le < PubParameterUnit.G_SearchHis_TablePara.Rows.Count ; le = li + 1 )
                {
                    ((ComboBox)MainFrmHisDataSelction).Items.Insert( le , (object)PubParameterUnit.G_SearchHis_TablePara.Rows[le][0].ToString() );
                    litemEntity = PubParameterUnit.G_SearchHis_TablePara.Rows[le][1].ToString();
                    // Traced with three rows: le takes 0, 1 and 2, inserting each row's column 0
                    // at that position. Then le becomes 3, equals Rows.Count, and the loop ends. A
                    // display cell holding DBNull converts to an empty string, so such a row
                    // appears as a blank item.
                    li = le;
                }
                ((ListControl)MainFrmHisDataSelction).SelectedIndex = 0;
                ((Control)MainFrmHisDataSelction).Text = lselectText;
            }
			catch (Exception ex)
			{
                // Every failure in this method ends here, including a missing dictionary key, an
                // empty table, or a drop-down that is not a ComboBox. Depending on where it
                // failed, the table may already be replaced while the drop-down is only partly
                // reloaded.
                LogUnit.Logs.LogInfo("搜索功能下拉菜单参数初始化异常", ex);
            }
		}
	}
}
