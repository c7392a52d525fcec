/*
 * Prepares snapshots of SYSTEM, ODU, IDU and MS entities for display by three callers:
 * RefriCycleBusiness, GraphsBusiness and ListDataFrmService. Each reads the ePreftableData UI
 * queue through PubMethodUnit.Clone; GraphsBusiness can read a history frame instead. Each
 * converts temperatures with G_TemperatureType and pressures to eMPaG, writing "--" wherever a
 * reading will not parse. ListDataFrmService also maps every entity through AutoMapper into the
 * row type of the series in SystemType (1, 2 or 3), turns each list into a DataTable with one row
 * per property and one column per unit, fills placeholders for units without data, and records
 * out-of-range cells in the shared tableRCList. SetDGVCellFontColor then styles a grid and paints
 * the recorded cells red, so it must run after ListDataFrmService, whose next call clears the
 * marks; SystemType and offline_Model are static and carry the series code from one call to the
 * next.
 */
using CommonUnit;
using BLL;
using Model.Entity;
using Model.Enum;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoMapper;

namespace UI.Business
{
    /// <summary>
    /// 业务逻辑处理类
    /// </summary>
    public static class MonitorBusiness
    {
         /// <summary>
        /// 室内机室外机运行模式
        /// </summary>
        public static Hashtable dicOutRunModel = new Hashtable();
        /// <summary>
        /// 室内机室外机运行模式
        /// </summary>
        public static Hashtable dicInRunModel = new Hashtable();

        //4个DATAGRIDVIEW名称
        private static int testTemp = 0;
        /// <summary>
        /// Cells to paint red, each stored as a grid name plus a row and a column. SettableRCList
        /// appends to this list and SetDGVCellFontColor reads it. ListDataFrmService clears it at
        /// its start, but GraphsBusiness appends without clearing, so marks added by a graph call
        /// stay until the next list call.
        /// </summary>
        private static List<TableRC> tableRCList = new List<TableRC>();
        /// <summary>
        /// The four grid names are compared with DataGridView.Name in SetDGVCellFontColor and
        /// stored in each TableRC. Each name also picks a saved width slot for column 0: system
        /// uses slot 0, outdoor slot 1, indoor slot 2 and MS slot 3. A grid whose Name matches none
        /// of the four gets neither a width nor any red marks.
        /// </summary>
        private const string INDOOR_DGV = "indoor_dgv";
        private const string OUTDOOR_DGV = "outdoor_dgv";
        private const string SYSTEM_DGV = "system_dgv";
        private const string MS_DGV = "ms_dgv";
        /// <summary>
        /// 系统的类型  1   RHS  2  RB  3  XDL
        /// </summary>
        private static int offline_Model = 0;
        /// <summary>
        /// Series code that drives the switches in ListDataFrmService: 1 fills the RHS row types, 2
        /// the RB row types and 3 the XDL row types. Each call sets it first from the SYSTEM
        /// configuration entry and then from the parsed ODUTs, and it keeps its last value between
        /// calls. The offline_Model field above is assigned only near the end of
        /// ListDataFrmService, so the offline branches earlier in that method read the value left
        /// by the previous call.
        /// </summary>
        private static int SystemType = 0;

        /// <summary>
        /// 根据DSPRT,DSPHT,运行模式获取设定温度
        /// </summary>
        /// <param name="DSPRT"></param>
        /// <param name="DSPHT"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string SettingTempByModel(string DSPRT, string DSPHT, int model)
        {
            // This is the result for any mode not handled below and for every parse or conversion
            // failure, so callers never receive null.
            string retTemp = "--";
            try
            {
                // Modes 2, 3 and 5 all show the single DSPRT set point converted to the configured
                // temperature unit, and DSPHT is ignored for them. Double.Parse throws on null, on
                // "--" and on other text, and the outer catch then gives "--".
                if (model == 2)
                {
                    retTemp = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(DSPRT)).ToString();
                }
                else if (model == 3)
                {
                    retTemp = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(DSPRT)).ToString();
                }
                else if (model == 5)
                {
                    retTemp = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(DSPRT)).ToString();
                }
                else if (model == 4)
                {
                    // Mode 4 shows two set points as "first/second", with DSPRT before the slash
                    // and DSPHT after it. Each half has its own try, so one bad value does not
                    // hide the other. Example: DSPRT "26" and DSPHT null give "26/--" when the
                    // unit conversion leaves 26 unchanged.
                    string spHeat = "--";
                    string spCool = "--";
                    try
                    {
                        spHeat = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(DSPRT)).ToString();

                    }
                    catch (Exception)
                    {
                        spHeat = "--";
                    }
                    try
                    {
                        spCool = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(DSPHT)).ToString();
                    }
                    catch (Exception)
                    {
                        spCool = "--";
                    }
                    retTemp = spHeat + "/" + spCool;

                }
                else
                {
                    // Every mode other than 2 to 5 gives "--". This includes 1 and the 0 that
                    // ListDataFrmService passes when the run mode did not parse.
                    retTemp = "--";
                }
            }
            catch (Exception ex)
            {
               retTemp = "--";
            }
            return retTemp;
        }

        /// <summary>
        /// 设置当前参数为标红显示
        /// </summary>
        /// <param name="dgv_name">DGV名称</param>
        /// <param name="row">当前行</param>
        /// <param name="column">当前列</param>
        public static void SettableRCList(string dgv_name, int row, int column)
        {
            // Entries are appended without any duplicate check, so the same cell recorded twice is
            // just painted red twice. Row and Column are indices into the displayed grid. Callers
            // that mark a per-unit grid pass the list position plus one as the column, because
            // column 0 of every transposed table holds the row labels.
            TableRC tableRC = new TableRC();
            tableRC.Row = row;
            tableRC.Column = column;
            tableRC.dgvName = dgv_name;
            tableRCList.Add(tableRC);
        }

        /// <summary>
        /// 通过服务查询的风量控制code获取对应的字符串
        /// </summary>
        /// <param name="wsp"></param>
        public static string GetWSPStr(string wsp)
        {
            // Gives "--" for null and for any code other than "0", "1", "3", "5" and "7". Matching
            // is exact string equality, so " 1" or "01" also give "--", while "5" gives "H".
            string wspStr = "--";
            if (wsp == null) return wspStr;
            if (wsp.Equals("1"))
            {
                wspStr = "L";
            }
            else if (wsp.Equals("3"))
            {
                wspStr = "M";

            }
            else if (wsp.Equals("5"))
            {
                wspStr = "H";

            }
            else if (wsp.Equals("7"))
            {
                wspStr = "A";

            }
            else if (wsp.Equals("0"))
            {
                // Code "0" maps to OFF, which stays distinct from the "--" used for unknown codes.
                wspStr = "OFF";

            }
            else
            {
                wspStr = "--";
            }
            return wspStr;
        }

        /// <summary>
        /// 冷媒循环图
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, object> RefriCycleBusiness()
        {
            // Any exception that no per-field try catches ends here and the method returns null.
            // Examples are a missing key in the snapshot dictionary and a null entity list in a
            // foreach.
            try
            {
                Dictionary<string, object> dicRet = new Dictionary<string, object>();
                // The queue snapshot goes through PubMethodUnit.Clone before the in-place
                // conversions below. The casts that follow require the keys SYSTEM, ODU, IDU and
                // MS, each holding a list of the matching entity type.
                dicRet = (Dictionary<string, object>)PubMethodUnit.Clone(PubMethodUnit.GetUIDataQueue(E_Queue.ePreftableData));
                //系统实体
                List<SystemEntity> systemEntityList = (List<SystemEntity>)dicRet["SYSTEM"];
                //室外机实体
                List<OutDoorEntity> outDoorEntityList = (List<OutDoorEntity>)dicRet["ODU"];
                //室内机实体
                List<InDoorEntity> inDoorEntityList = (List<InDoorEntity>)dicRet["IDU"];
                //多联管实体
                List<MSEntity> msEntityList = (List<MSEntity>)dicRet["MS"];
                //systemEntity System实体
                foreach (SystemEntity sysEntity in systemEntityList)
                {
                    try
                    {
                        // SCT is rewritten through HPTonConversion together with SCTon, and any
                        // failure there shows "--".
                        sysEntity.SCT = PubMethodUnit.HPTonConversion(sysEntity.SCT, sysEntity.SCTon);
                    }
                    catch (Exception ex)
                    {
                        sysEntity.SCT = "--";
                    }
                }

                //outDoorEntity 室外机实体
                foreach (OutDoorEntity outParam in outDoorEntityList)
                {

                    // Every ODU field below follows one pattern: parse, convert (temperatures with
                    // G_TemperatureType, pressures with the fixed eMPaG argument) and write the
                    // text back. On any failure, such as null, "--" or non-numeric text, the field
                    // becomes "--". Each field has its own try, so one bad reading does not stop
                    // the rest.
                    try
                    {
                        outParam.OET = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(outParam.OET)).ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.OET = "--";
                    }
                    try
                    {
                        outParam.CT = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(outParam.CT)).ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.CT = "--";
                    }
                    try
                    {
                        // Ele1, Ele2, CF1 and CF2 are only checked for being numeric. A numeric
                        // value keeps its original text without conversion, and anything else
                        // becomes "--".
                        double d = Double.Parse(outParam.Ele1);
                    }
                    catch (Exception ex)
                    {
                        outParam.Ele1 = "--";
                    }
                    try
                    {
                        double d = Double.Parse(outParam.Ele2);
                    }
                    catch (Exception ex)
                    {
                        outParam.Ele2 = "--";
                    }
                    try
                    {
                        // T71, T72 and T73, and below them T5, T6 and T7, are all converted with
                        // the configured temperature unit.
                        double num = Double.Parse(outParam.T71);
                        num = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, num);
                        outParam.T71 = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.T71 = "--";
                    }
                    try
                    {
                        double num = Double.Parse(outParam.T72);
                        num = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, num);
                        outParam.T72 = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.T72 = "--";
                    }
                    try
                    {
                        double num = Double.Parse(outParam.T73);
                        num = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, num);
                        outParam.T73 = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.T73 = "--";
                    }

                    try
                    {
                        double num = Double.Parse(outParam.HP);
                        // HP and LP are passed through PressureConversion with E_Pressure.eMPaG,
                        // while temperatures follow G_TemperatureType.
                        num = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, num);
                        outParam.HP = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.HP = "--";
                    }
                    try
                    {
                        double num = Double.Parse(outParam.LP);
                        num = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, num);
                        outParam.LP = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.LP = "--";
                    }

                    try
                    {
                        double num = Double.Parse(outParam.CF1);
                    }
                    catch (Exception ex)
                    {
                        outParam.CF1 = "--";
                    }
                    try
                    {
                        double num = Double.Parse(outParam.CF2);
                    }
                    catch (Exception ex)
                    {
                        outParam.CF2 = "--";
                    }
                    try
                    {
                        double num = Double.Parse(outParam.T5);
                        num = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, num);
                        outParam.T5 = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.T5 = "--";
                    }
                    try
                    {
                        double num = Double.Parse(outParam.T6);
                        num = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, num);
                        outParam.T6 = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.T6 = "--";
                    }
                    try
                    {
                        double num = Double.Parse(outParam.T7);
                        num = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, num);
                        outParam.T7 = num.ToString();
                    }
                    catch (Exception ex)
                    {
                        outParam.T7 = "--";
                    }
                }

                //inDoorEntity 室内机实体
                foreach (InDoorEntity inParam in inDoorEntityList)
                {
                    // The numeric WSP code is replaced by its label, so after this method WSP
                    // holds L, M, H, A, OFF or "--" rather than the code itself.
                    string wsp = inParam.WSP;
                    inParam.WSP = GetWSPStr(wsp);
                    try
                    {
                        inParam.T2B = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(inParam.T2B)).ToString();
                    }
                    catch (Exception ex)
                    {
                        inParam.T2B = "--";
                    }
                    try
                    {
                        inParam.T2A = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(inParam.T2A)).ToString();
                    }
                    catch (Exception ex)
                    {
                        inParam.T2A = "--";
                    }
                    try
                    {
                        inParam.T1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(inParam.T1)).ToString();
                    }
                    catch (Exception ex)
                    {
                        inParam.T1 = "--";
                    }
                    try
                    {
                        // RunModel is passed as the numeric mode. DSPRT and DSPHT are passed raw
                        // here and are converted inside SettingTempByModel.
                        inParam.SetTemperature = SettingTempByModel(inParam.DSPRT, inParam.DSPHT, inParam.RunModel);
                    }
                    catch (Exception ex)
                    {
                        inParam.SetTemperature = "--";
                    }
                }

                foreach (MSEntity mSEntity in msEntityList)
                {
                    // Only the MS entry with Address 0 gets MTM1, MTM2, MHP1 and MHP2 converted.
                    // Every entry, including that one, gets MTM3 and MLP2 converted below.
                    if (mSEntity.Address == 0)
                    {
                        try
                        {
                            mSEntity.MTM1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(mSEntity.MTM1)).ToString();
                        }
                        catch (Exception ex)
                        {
                            mSEntity.MTM1 = "--";
                        }
                        try
                        {
                            mSEntity.MTM2 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(mSEntity.MTM2)).ToString();
                        }
                        catch (Exception ex)
                        {
                            mSEntity.MTM2 = "--";
                        }
                        try
                        {
                            mSEntity.MHP1 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, double.Parse(mSEntity.MHP1)).ToString();
                        }
                        catch (Exception ex)
                        {
                            mSEntity.MHP1 = "--";
                        }
                        try
                        {
                            mSEntity.MHP2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, double.Parse(mSEntity.MHP2)).ToString();
                        }
                        catch (Exception ex)
                        {
                            mSEntity.MHP2 = "--";
                        }
                    }

                    try
                    {
                        mSEntity.MTM3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, double.Parse(mSEntity.MTM3)).ToString();
                    }
                    catch (Exception ex)
                    {
                        mSEntity.MTM3 = "--";
                    }
                    try
                    {
                        mSEntity.MLP2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, double.Parse(mSEntity.MLP2)).ToString();
                    }
                    catch (Exception ex)
                    {
                        mSEntity.MLP2 = "--";
                    }

                }
                // Returns the same dictionary whose entity objects were converted in place field
                // by field.
                return dicRet;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 曲线图  查询历史数据(Ghraps_Pre_Flag为真时按帧编号查询数据库)或queue中数据
        /// </summary>
        /// <param name="intFramNo">帧编号</param>
        /// <returns></returns>
        public static Dictionary<string, object> GraphsBusiness(int intFramNo = -1)
        {
            
            // These hold values captured from the header outdoor unit, at address 96 to 124 in
            // steps of 4, for the IDU and MS calculations below. Most start as "--", while T6 and
            // the CF values start empty; they keep those values when the list has no header unit.
            string outTC = "--";
            string outTE = "--";
            string outT6 = "";
            string outT71 = "--";
            string outT72 = "--";
            string outT73 = "--";
            string outT7 = "--";
            string outCF1 = "";
            string outCF2 = "";
            string outCF3 = "";
            try
            {
                Dictionary<string, object> dicRet = new Dictionary<string, object>();
                // When Ghraps_Pre_Flag is set, the data come from BLL.clsHistory for frame
                // intFramNo, and the default -1 is passed through as is. Otherwise the live queue
                // snapshot is read through PubMethodUnit.Clone.
                if (PubParameterUnit.Ghraps_Pre_Flag)
                {
                    //获取历史数据
                    dicRet = BLL.clsHistory.funGetDataByFramNo(intFramNo);
                }
                else
                    dicRet = (Dictionary<string, object>)PubMethodUnit.Clone(PubMethodUnit.GetUIDataQueue(E_Queue.ePreftableData));

                // A missing key or a list of the wrong type throws here, and the outer catch logs
                // it and returns null.
                List<SystemEntity> systemEntityList = (List<SystemEntity>)dicRet["SYSTEM"];
                List<OutDoorEntity> outDoorEntityList = (List<OutDoorEntity>)dicRet["ODU"];
                List<InDoorEntity> inDoorEntityList = (List<InDoorEntity>)dicRet["IDU"];
                List<MSEntity> msEntityList = (List<MSEntity>)dicRet["MS"];
                //systemEntity
                SystemEntity systemEntity = new SystemEntity();
                try
                {
                    // An empty SYSTEM list throws at this index. The catch around this block logs
                    // it, and the ODU, IDU and MS sections still run.
                    systemEntity = systemEntityList[0];
                    try
                    {
                        // MEE is scaled by 1.8 only when CUnit parses to 1. If CUnit or MEE fails
                        // to parse, MEE becomes "--". Example: MEE "10" with CUnit "1" becomes
                        // "18".
                        if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == 1)
                        {
                            double mee = Double.Parse(systemEntity.MEE);
                            systemEntity.MEE = (mee * 1.8).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        systemEntity.MEE = "--";
                    }
                    //高压压力
                    try
                    {
                        double hps1 = Double.Parse(systemEntity.HPS1);
                        hps1 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, hps1);
                        systemEntity.HPS1 = hps1.ToString();
                        //曲线图的错误默认范围
                        try
                        {
                            // When PubMaths.PressureCompare returns true for the bounds 0 and 4.6,
                            // the throw lands in the local catch, which records system grid row
                            // 12, column 1 for red display. This method never clears tableRCList,
                            // so these marks add to whatever is already there.
                            if (PubMaths.PressureCompare(hps1, 0, 4.6))
                                throw new Exception("HPS1超出范围!");
                        }
                        catch (Exception)
                        {
                            SettableRCList(SYSTEM_DGV, 12, 1);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failed parse or conversion skips the range check, so the field shows
                        // "--" and no mark is recorded.
                        systemEntity.HPS1 = "--";
                    }
                    //低压压力
                    try
                    {
                        double lps2 = Double.Parse(systemEntity.LPS2);
                        lps2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, lps2);
                        systemEntity.LPS2 = lps2.ToString();

                        //曲线图的错误默认范围
                        try
                        {
                            // LPS2 uses the same pattern with bounds 0 and 2, and a true result
                            // marks system grid row 13.
                            if (PubMaths.PressureCompare(lps2, 0, 2))
                                throw new Exception("LPS2超出范围!");
                        }
                        catch (Exception)
                        {
                            SettableRCList(SYSTEM_DGV, 13, 1);
                        }

                    }
                    catch (Exception ex)
                    {
                        systemEntity.LPS2 = "--";
                    }
                    try
                    {
                        double tcs = Double.Parse(systemEntity.Tcs);
                        systemEntity.Tcs = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, tcs).ToString();
                    }
                    catch (Exception ex)
                    {
                        systemEntity.Tcs = "--";
                    }
                    try
                    {
                        double tes = Double.Parse(systemEntity.Tes);
                        systemEntity.Tes = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, tes).ToString();
                    }
                    catch (Exception ex)
                    {
                        systemEntity.Tes = "--";
                    }
                }
                catch (Exception ex)
                {
                    CommonUnit.LogUnit.Logs.LogInfo("曲线图业务逻辑SYSTEM处理异常", ex);
                }
                //-------------------------------

                //outDoorEntity OUTDOOR
                try
                {
                    foreach (OutDoorEntity outEntity in outDoorEntityList)
                    {
                        // Conversions here write straight into the entities from the snapshot or
                        // history frame, and a failure in one field becomes "--" without affecting
                        // the others.
                        try
                        {
                            double tc = Double.Parse(outEntity.TC);
                            tc = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, tc);
                            outEntity.TC = tc.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.TC = "--";
                        }
                        try
                        {
                            double te = Double.Parse(outEntity.TE);
                            te = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, te);
                            outEntity.TE = te.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.TE = "--";
                        }
                        try
                        {
                            double t71 = Double.Parse(outEntity.T71);
                            t71 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, t71);
                            outEntity.T71 = t71.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.T71 = "--";
                        }
                        try
                        {
                            // A null T72 stays null instead of becoming "--", so the header
                            // capture below can substitute "0"; a non-null value that fails to
                            // parse still becomes "--".
                            if (outEntity.T72 == null)
                            {
                                outEntity.T72 = null;
                            }
                            else
                            {
                                double t72 = Double.Parse(outEntity.T72);
                                t72 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, t72);
                                outEntity.T72 = t72.ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            outEntity.T72 = "--";
                        }
                        try
                        {
                            double t73 = Double.Parse(outEntity.T73);
                            t73 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, t73);
                            outEntity.T73 = t73.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.T73 = "--";
                        }

                        try
                        {
                            //室外机故障
                            string fp = outEntity.FP;
                            // FP is reduced to a flag: exactly "000" becomes "00", any other value
                            // becomes "10", and a null FP throws in Equals and also becomes "10".
                            if (fp.Equals("000"))
                            {
                                outEntity.FP = "00";
                            }
                            else
                            {
                                outEntity.FP = "10";
                            }
                        }
                        catch (Exception ex)
                        {
                            outEntity.FP = "10";
                        }
                        try
                        {
                            double dd = 0;
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(outEntity.OET));
                            outEntity.OET = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.OET = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.CT);
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                            outEntity.CT = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.CT = "--";
                        }
                        try
                        {
                            // T3A, T3C and CFT are converted in this view, but RefriCycleBusiness
                            // leaves them untouched.
                            double dd = Double.Parse(outEntity.T3A);
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                            outEntity.T3A = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.T3A = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.T3C);
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                            outEntity.T3C = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.T3C = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.CFT);
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                            outEntity.CFT = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.CFT = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.HP);
                            dd = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, dd);
                            outEntity.HP = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.HP = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.LP);
                            dd = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, dd);
                            outEntity.LP = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.LP = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.T5);
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                            outEntity.T5 = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.T5 = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.T6);
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                            outEntity.T6 = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.T6 = "--";
                        }
                        try
                        {
                            double dd = Double.Parse(outEntity.T7);
                            dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                            outEntity.T7 = dd.ToString();
                        }
                        catch (Exception ex)
                        {
                            outEntity.T7 = "--";
                        }
                        // Header units are those at addresses 96, 100, 104, 108, 112, 116, 120 and
                        // 124. If several of them are present, the last one in list order supplies
                        // the captured values.
                        if (outEntity.Address == 96 ||
                        outEntity.Address == 100 ||
                        outEntity.Address == 104 ||
                        outEntity.Address == 108 ||
                        outEntity.Address == 112 ||
                        outEntity.Address == 116 ||
                        outEntity.Address == 120 ||
                        outEntity.Address == 124)
                        {
                            outTC = outEntity.TC.ToString();
                            outTE = outEntity.TE.ToString();
                            outT6 = outEntity.T6.ToString(); //冷凝器流入配管温度
                            outT71 = outEntity.T71.ToString();  //压缩机吐出配管温度
                            // Null T72 and T73 (and CF2 and CF3 below) are replaced by "0", so the
                            // PubMaths calls later receive text rather than null. T71 and the
                            // other captured fields are never null here, because the conversions
                            // above store either a number or "--".
                            outT72 = outEntity.T72 == null ? "0" : outEntity.T72.ToString();  //压缩机吐出配管温度
                            outT73 = outEntity.T73 == null ? "0" : outEntity.T73.ToString();  //压缩机吐出配管温度
                            outT7 = outEntity.T7.ToString();  //压缩机吸入配管温度

                            // CF1 is copied as is and may be null.
                            outCF1 = outEntity.CF1;
                            outCF2 = outEntity.CF2 == null ? "0" : outEntity.CF2;
                            outCF3 = outEntity.CF3 == null ? "0" : outEntity.CF3;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonUnit.LogUnit.Logs.LogInfo("曲线图ODU业务处理异常", ex);
                }
                //--------------------------------

                //inDoorEntity IDU
                try
                {
                    // Each indoor unit is converted in place. Its derived values are then computed
                    // from its own T1, T2A and T2B together with the values captured from the
                    // header unit.
                    foreach (InDoorEntity inEntity in inDoorEntityList)
                    {

                        try
                        {
                            double T2A = Double.Parse(inEntity.T2A);
                            T2A = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, T2A);
                            inEntity.T2A = T2A.ToString();
                        }
                        catch (Exception ex)
                        {
                            inEntity.T2A = "--";
                        }
                        try
                        {
                            double T2B = Double.Parse(inEntity.T2B);
                            T2B = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, T2B);
                            inEntity.T2B = T2B.ToString();
                        }
                        catch (Exception ex)
                        {
                            inEntity.T2B = "--";
                        }
                        try
                        {
                            double T1 = Double.Parse(inEntity.T1);
                            T1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, T1);
                            inEntity.T1 = T1.ToString();
                        }
                        catch (Exception ex)
                        {
                            inEntity.T1 = "--";
                        }
                        try
                        {
                            //室内机故障
                            string fp = inEntity.FP;
                            // Indoor FP passes only on "00", whereas outdoor FP needs "000"; any
                            // other value, or null, becomes "10".
                            if (fp.Equals("00"))
                            {
                                inEntity.FP = "00";
                            }
                            else
                            {
                                inEntity.FP = "10";
                            }
                        }
                        catch (Exception ex)
                        {
                            inEntity.FP = "10";
                        }
                        // DSH comes only from the header's discharge temperatures, TC and CF
                        // values, so every indoor unit in one snapshot gets the same DSH.
                        inEntity.DSH = PubMaths.GetDSH(outT71, outT72, outT73, outTC, outCF1, outCF2, outCF3);
                        // These three use the unit's converted temperatures, which may already be
                        // "--" after a failed parse; how "--" is treated is up to PubMaths.
                        inEntity.ZLSSJGRD = PubMaths.ZLSSJGRD(inEntity.T2B, inEntity.T2A, inEntity.T1);
                        inEntity.ZRSSJGLD = PubMaths.ZRSSJGLD(inEntity.T1, outTC, inEntity.T2A);
                        inEntity.ZRSJYXS = PubMaths.ZRSJYXS(outTC, inEntity.T2A, inEntity.T1);
                    }
                }
                catch (Exception ex)
                {
                    CommonUnit.LogUnit.Logs.LogInfo("曲线图IDU业务处理异常", ex);
                }
                //-------------------------------
                //msEntity  MS
                try
                {

                    // The MS section has no per-field try. One unparsable value stops conversion
                    // for that entry and for all later entries, and the empty catch below lets the
                    // method return partly converted data.
                    foreach (MSEntity mSEntity in msEntityList)
                    {
                        // Only the entry with Address 0 also converts MTM1, MTM2, MHP1, MHP2, Tps1
                        // and Tps2.
                        if (mSEntity.Address == 0)
                        {
                            mSEntity.MTM1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(mSEntity.MTM1)).ToString();
                            mSEntity.MTM2 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(mSEntity.MTM2)).ToString();
                            mSEntity.MHP1 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, Double.Parse(mSEntity.MHP1)).ToString();
                            mSEntity.MHP2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, Double.Parse(mSEntity.MHP2)).ToString();
                            mSEntity.Tps1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(mSEntity.Tps1)).ToString();
                            mSEntity.Tps2 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(mSEntity.Tps2)).ToString();
                        }
                        mSEntity.MTM3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(mSEntity.MTM3)).ToString();
                        mSEntity.MLP2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, Double.Parse(mSEntity.MLP2)).ToString();
                        mSEntity.Tps3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(mSEntity.Tps3)).ToString();
                        // The derived MS values come from the header captures: DSH from
                        // GetACSH(T71, TC), ACSH from GetACSH(T6, TE), SSH from GetSSH(T7, TE,
                        // "1") and SJPQGRD from the three discharge temperatures with TC and the
                        // CF values.
                        mSEntity.DSH = PubMaths.GetACSH(outT71, outTC);
                        mSEntity.ACSH = PubMaths.GetACSH(outT6, outTE);
                        mSEntity.SSH = PubMaths.GetSSH(outT7, outTE, "1");
                        mSEntity.SJPQGRD = PubMaths.GetSJPQGRD(outT71, outT72, outT73, outTC, outCF1, outCF2, outCF3);
                        // MS_DYCGRD uses this entry's own converted MTM3 and Tps3.
                        mSEntity.MS_DYCGRD = PubMaths.DYCGRD(mSEntity.MTM3, mSEntity.Tps3);
                    }
                }
                catch (Exception ex)
                {
                }
                //-----------------------------

                return dicRet;
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("曲线图业务逻辑异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 监视弹窗的树型控件----根据类型从CommonUnit.PubParameterUnit.G_dicSystemAddress[type]里读取所需数据
        /// </summary>
        /// <param name="type">掌型结构类型 => 有系统 SYSTEM,室外机 ODU，室内机 IDU,MS MS，数据</param>
        /// <returns>list</returns>
        public static List<ConfigTree> GetConfigTreeList(string type)
        {
            try
            {
                // Reads the list for type through PubMethodUnit.Clone and sets Node1Text on the
                // returned entries. An unknown type key throws KeyNotFoundException, and the catch
                // returns null.
                List<ConfigTree> entityList = (List<ConfigTree>)PubMethodUnit.Clone(PubParameterUnit.G_dicSystemAddress[type]);

                // This counter numbers followers and MS entries and starts at 1. For IDU and
                // SYSTEM it advances but is not used in the label.
                int addnum = 1;
                foreach (ConfigTree entity in entityList)
                {
                    if (type.Equals("ODU"))
                    {
                        // Addresses 96 to 124 in steps of 4 are labeled Header, and every other
                        // ODU takes the next follower number. Example: addresses 96, 97 and 98
                        // give Header, Follower1 and Follower2.
                        if (entity.address == 96 ||
                            entity.address == 100 ||
                            entity.address == 104 ||
                            entity.address == 108 ||
                            entity.address == 112 ||
                            entity.address == 116 ||
                            entity.address == 120 ||
                            entity.address == 124)
                        {
                            entity.Node1Text = "Header";
                        }
                        else
                        {
                            entity.Node1Text = "Follower" + addnum;
                            addnum++;
                        }
                    }
                    else if (type.Equals("IDU"))
                    {
                        // Indoor labels use the configured address, not the counter. Example:
                        // address 5 gives "InDoor5".
                        entity.Node1Text = "InDoor" + entity.address;
                        addnum++;
                    }
                    else if (type.Equals("MS"))
                    {
                        // MS labels follow list position: MS1, MS2 and so on.
                        entity.Node1Text = "MS" + addnum;
                        addnum++;
                    }
                    else if (type.Equals("SYSTEM"))
                    {
                        // Every SYSTEM entry gets the same fixed label.
                        entity.Node1Text = "SYSTEM";
                        addnum++;
                    }
                }
                return entityList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 查询服务队列中的数据
        /// </summary>
        /// <param name="dicOutRunModel">室外机运行模式</param>
        /// <param name="dicInRunModel">室内机运行模式</param>
        /// <param name="OutAddress"></param>
        /// <param name="msname">MS名称</param>
        /// <returns></returns>
        public static Dictionary<string, DataTable> ListDataFrmService(System.Collections.Hashtable dicOutRunModel, System.Collections.Hashtable dicInRunModel, System.Collections.Hashtable OutAddress, System.Collections.Hashtable msname)
        {
            testTemp = testTemp + 10;
            // Red marks belong to a single refresh. Clearing here drops marks from the previous
            // list call and any that GraphsBusiness added since.
            tableRCList.Clear();
            // These hold header ODU values captured in the ODU loop and reused by the system row
            // and by the IDU and MS calculations. They stay "--" or empty when no header unit
            // reports data.
            string outTC = "--";//冷凝器
            string outTE = "--";//蒸发器
            // ODUTsString and RunStatus are computed once from the SYSTEM entity and written onto
            // every connected ODU row.
            string ODUTsString = "--";//系统室外机类型
            string RunStatus = "--";//室外机运行模式
            string outT71 = "";//压缩机吐出配管温度
            string outT72 = "";//压缩机吐出配管温度
            string outT73 = "";//压缩机吐出配管温度
            string outT7 = "";//压缩机吸入配管温度
            string T6 = "";//冷凝器流入配管温度

            string CF1 = "";
            string CF2 = "";
            string CF3 = "";
            // linkSystem is the DataHave flag of the SYSTEM entity. It chooses between live values
            // and configuration placeholders for the system row and feeds the online/offline
            // decision after the IDU loop.
            bool linkSystem = false;
            // These arrays hold each entity's DataHave as "True" or "False". Unused slots stay
            // null and are ignored by the later IndexOf("False") checks. The sizes allow at most 4
            // ODU, 96 IDU and 3 MS entries; one more makes the slot write throw, and the outer
            // catch returns null.
            string[] dataHaveODU = new string[4];
            string[] dataHaveIDU = new string[96];
            string[] dataHaveMS = new string[3];
            // One running slot index is shared by the ODU, IDU and MS loops and is reset to -1
            // before the second and third.
            int dataHaveODUIndex = -1;
            int outDoorInvCount = 0;
            string dsh = "";

            // The result tables start as empty DataTables, so a branch that builds nothing still
            // hands an empty table to SetDefaultValue or the result.
            var dicList = new Dictionary<string, DataTable>();
            DataTable systemDT = new DataTable();
            DataTable outDoorDT = new DataTable();
            DataTable inDoorDT = new DataTable();
            DataTable mSDT = new DataTable();

            try
            {
                Dictionary<string, object> dicRet = new Dictionary<string, object>();
                dicRet = (Dictionary<string, object>)PubMethodUnit.Clone(PubMethodUnit.GetUIDataQueue(E_Queue.ePreftableData));
                //System实体
                List<SystemEntity> systemEntityList = new List<SystemEntity>();
                List<OutDoorEntity> outDoorEntityList = new List<OutDoorEntity>();
                List<InDoorEntity> inDoorEntityList = new List<InDoorEntity>();
                List<MSEntity> msEntityList = new List<MSEntity>();
                systemEntityList = (List<SystemEntity>)dicRet["SYSTEM"];
                outDoorEntityList = (List<OutDoorEntity>)dicRet["ODU"];
                inDoorEntityList = (List<InDoorEntity>)dicRet["IDU"];
                msEntityList = (List<MSEntity>)dicRet["MS"];

                List<CopySystemEntity> copySystemEntityList = new List<CopySystemEntity>();
                List<CopyOutDoorEntity> copyOutDoorEntityList = new List<CopyOutDoorEntity>();
                List<CopyInDoorEntity> copyInDoorEntityList = new List<CopyInDoorEntity>();
                List<CopyMSEntity> copyMSEntityList = new List<CopyMSEntity>();

                CopySystemEntity copySystemEntity = new CopySystemEntity();
                CopySystemEntityRHS copySystemEntityRHS = new CopySystemEntityRHS();
                CopySystemEntityRB copySystemEntityRB = new CopySystemEntityRB();
                CopySystemEntityXDL copySystemEntityXDL = new CopySystemEntityXDL();
                List<CopySystemEntityRHS> copySystemEntityRHSList = new List<CopySystemEntityRHS>();
                List<CopySystemEntityRB> copySystemEntityRBList = new List<CopySystemEntityRB>();
                List<CopySystemEntityXDL> copySystemEntityXDLList = new List<CopySystemEntityXDL>();

                // This is an AutoMapper copy of the first SYSTEM entity. An empty list throws here
                // and the method returns null.
                copySystemEntity = CopyEntityObject<SystemEntity, CopySystemEntity>(systemEntityList[0]);               
               
                // These are configuration lists from G_dicSystemAddress. They supply the series
                // code and the placeholder values for units that report no data.
                List<ConfigTree> systemList = PubParameterUnit.G_dicSystemAddress["SYSTEM"];
                List<ConfigTree> outList = PubParameterUnit.G_dicSystemAddress["ODU"];
                List<ConfigTree> inList = PubParameterUnit.G_dicSystemAddress["IDU"];
                //SYSTEM处理
                try
                {
                    linkSystem = systemEntityList[0].DataHave;
                    // SystemType starts from the configured SystemModelEnum. When the system is
                    // connected, a parsable ODUTs further down overrides it.
                    SystemType = (int)systemList[0].SystemModelEnum;
                    if (linkSystem)
                    {
                        try
                        {
                            // A T4 that fails to parse or convert shows "--" and is marked red at
                            // system row 11.
                            copySystemEntity.T4 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copySystemEntity.T4)).ToString();
                        }
                        catch (Exception ex)
                        {
                            copySystemEntity.T4 = "--";
                            SettableRCList(SYSTEM_DGV, 11, 1);
                        }
                        try
                        {
                            // This uses the same 1.8 scaling rule for MEE as GraphsBusiness: it
                            // applies only when CUnit parses to 1, and any parse failure shows
                            // "--".
                            if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == 1)
                            {
                                double mee = Double.Parse(copySystemEntity.MEE);
                                copySystemEntity.MEE = (mee * 1.8).ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            copySystemEntity.MEE = "--";
                        }
                        //systemEntity.RM
                        try
                        {
                            // RM is looked up in the dicOutRunModel parameter by its decimal text;
                            // the parameter shadows the static field of the same name. A missing
                            // key gives null, ToString throws, and RunStatus keeps "--".
                            int sm = copySystemEntity.RM;
                            RunStatus = dicOutRunModel[sm.ToString()].ToString();
                        }
                        catch (Exception ex)
                        {
                        }
                        int ODUModel = 0;
                        //系统室外机类型
                        try
                        {
                            // ODUTs sets both the displayed type name and SystemType. If parsing
                            // fails, SystemType keeps the configured value. If parsing works but
                            // no listOutType Code starts with that digit, SystemType has already
                            // changed and the name shows "--". Example: ODUTs "2" picks the entry
                            // whose Code starts with "2".
                            ODUModel = int.Parse(copySystemEntity.ODUTs);
                            SystemType = ODUModel;
                            ODUTsString = PubParameterUnit.listOutType.Find(o => Convert.ToInt32(o.Code.Substring(0, 1)) == ODUModel).Name;
                            copySystemEntity.ODUTs = ODUTsString;
                        }
                        catch (Exception ex)
                        {
                            ODUTsString = "--";
                            copySystemEntity.ODUTs = "--";
                        }
                        //高压压力
                        try
                        {
                            double hps1 = Double.Parse(copySystemEntity.HPS1);
                            hps1 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, hps1);
                            copySystemEntity.HPS1 = hps1.ToString();
                        }
                        catch (Exception ex)
                        {
                            copySystemEntity.HPS1 = "--";
                        }
                        //低压压力
                        try
                        {
                            double lps2 = Double.Parse(copySystemEntity.LPS2);
                            lps2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, lps2);
                            copySystemEntity.LPS2 = lps2.ToString();
                        }
                        catch (Exception ex)
                        {
                            copySystemEntity.LPS2 = "--";
                        }
                        //冷凝器平均温度
                        try
                        {
                            double tcs = Double.Parse(copySystemEntity.Tcs);
                            copySystemEntity.Tcs = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, tcs).ToString();
                        }
                        catch (Exception ex)
                        {
                            copySystemEntity.Tcs = "--";
                        }
                        //蒸发器平均温度
                        try
                        {
                            double tes = Double.Parse(copySystemEntity.Tes);
                            copySystemEntity.Tes = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, tes).ToString();
                        }
                        catch (Exception ex)
                        {
                            copySystemEntity.Tes = "--";
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonUnit.LogUnit.Logs.LogInfo("列表图System循环逻辑处理异常", ex);
                }
                //outDoorEntity OUTDOOR
                List<CopyOutDoorEntityRHS> copyOutDoorEntityRHSList = new List<CopyOutDoorEntityRHS>();
                List<CopyOutDoorEntityRB> copyOutDoorEntityRBList = new List<CopyOutDoorEntityRB>();
                List<CopyOutDoorEntityXDL> copyOutDoorEntityXDLList = new List<CopyOutDoorEntityXDL>();

                foreach (OutDoorEntity outParam in outDoorEntityList)
                {
                    // The index is incremented first, so the first unit writes slot 0.
                    dataHaveODUIndex++;
                    dataHaveODU[dataHaveODUIndex] = outParam.DataHave.ToString();
                    try
                    {
                        // IndexOf gives the unit's position in the list, which becomes its grid
                        // column as outIndex + 1 in every mark below.
                        int outIndex = outDoorEntityList.IndexOf(outParam);
                        // The work is done on an AutoMapper copy. outParam keeps its raw values,
                        // which later code still reads, such as MHP, Address and INVCount.
                        CopyOutDoorEntity copyOutParam = CopyEntityObject<OutDoorEntity, CopyOutDoorEntity>(outParam);

                        // All three series rows are created, but only the one matching SystemType
                        // is filled and added.
                        CopyOutDoorEntityRHS outDoorTemp = new CopyOutDoorEntityRHS();
                        CopyOutDoorEntityRB outDoorTempRB = new CopyOutDoorEntityRB();
                        CopyOutDoorEntityXDL outDoorTempXDL = new CopyOutDoorEntityXDL();

                        if (outParam.DataHave)
                        {
                            // A connected unit shows the system-wide type name and run mode, and
                            // its numeric address is relabeled.
                            copyOutParam.OutModel = ODUTsString;
                            copyOutParam.RM = RunStatus;
                            int header = 0;
                            // Address modulo 4 picks the label: 0 means header, and any other
                            // remainder gives the follower label plus that remainder. Example: 96
                            // gives OutAddress["header"] and 99 gives OutAddress["follower"] +
                            // "3". A non-numeric Address throws, and the per-unit catch skips the
                            // unit.
                            header = Convert.ToInt32(copyOutParam.Address);
                            header %= 4;
                            if (header == 0)
                            {
                                copyOutParam.Address = OutAddress["header"].ToString();
                            }
                            else
                            {
                                copyOutParam.Address = OutAddress["follower"].ToString() + header.ToString();
                            }
                            try
                            {
                                // Capacity goes through HPTonConversion with ODUTon. A negative
                                // result shows "--", and so does a result that Convert.ToInt32
                                // rejects, such as "12.5", because it throws into the catch.
                                string mHPkW = PubMethodUnit.HPTonConversion(outParam.MHP, outParam.ODUTon);
                                copyOutParam.MHP = Convert.ToInt32(mHPkW) < 0 ? "--" : mHPkW;
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.MHP = "--";
                            }
                            //冷凝器温度
                            try
                            {
                                double tc = Double.Parse(copyOutParam.TC);
                                tc = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, tc);
                                copyOutParam.TC = tc.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.TC = "--";
                            }
                            //蒸发器温度
                            try
                            {
                                double te = Double.Parse(copyOutParam.TE);
                                te = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, te);
                                copyOutParam.TE = te.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.TE = "--";
                            }
                            //T71
                            try
                            {
                                // For T71 to T73, a failure falls back to the header value
                                // captured so far instead of "--". Before any header unit has been
                                // processed, that value is still an empty string.
                                double t71 = Convert.ToDouble(copyOutParam.T71);
                                t71 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, t71);
                                copyOutParam.T71 = t71.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.T71 = outT71;
                            }
                            //T72
                            try
                            {
                                double t72 = Convert.ToDouble(copyOutParam.T72);
                                t72 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, t72);
                                copyOutParam.T72 = t72.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.T72 = outT72;
                            }
                            //T73
                            try
                            {
                                double t73 = Convert.ToDouble(copyOutParam.T73);
                                t73 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, t73);
                                copyOutParam.T73 = t73.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.T73 = outT73;
                            }
                            // OET, CFT, CT, T5, T6 and T7 are converted with the configured
                            // temperature unit, and HP and LP with eMPaG; each failure becomes
                            // "--".
                            try
                            {
                                double dd = 0;
                                dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copyOutParam.OET));
                                copyOutParam.OET = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.OET = "--";
                            }
                            try
                            {
                                double dd = Double.Parse(copyOutParam.CFT);
                                dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                                copyOutParam.CFT = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.CFT = "--";
                            }
                            try
                            {
                                double dd = Double.Parse(copyOutParam.CT);
                                dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                                copyOutParam.CT = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.CT = "--";
                            }
                            try
                            {
                                double dd = Double.Parse(copyOutParam.T5);
                                dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                                copyOutParam.T5 = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.T5 = "--";
                            }
                            try
                            {
                                double dd = Double.Parse(copyOutParam.T6);
                                dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                                copyOutParam.T6 = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.T6 = "--";
                            }
                            try
                            {
                                double dd = Double.Parse(copyOutParam.T7);
                                dd = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, dd);
                                copyOutParam.T7 = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.T7 = "--";
                            }
                            try
                            {
                                double dd = Double.Parse(copyOutParam.HP);
                                dd = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, dd);
                                copyOutParam.HP = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.HP = "--";
                            }
                            try
                            {
                                double dd = Double.Parse(copyOutParam.LP);
                                dd = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, dd);
                                copyOutParam.LP = dd.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyOutParam.LP = "--";
                            }
                            // CF1 to CF3 and Ele1 to Ele3 are only validated: numeric text is
                            // kept, and anything else becomes "--", which the range checks below
                            // then mark.
                            try
                            {
                                double db = Convert.ToDouble(copyOutParam.CF1);
                            }
                            catch (Exception)
                            { copyOutParam.CF1 = "--"; }
                            try
                            {
                                double db = Convert.ToDouble(copyOutParam.CF2);
                            }
                            catch (Exception)
                            { copyOutParam.CF2 = "--"; }
                            try
                            {
                                double db = Convert.ToDouble(copyOutParam.CF3);
                            }
                            catch (Exception)
                            { copyOutParam.CF3 = "--"; }
                            try
                            {
                                double db = Double.Parse(copyOutParam.Ele1);
                            }
                            catch (Exception)
                            { copyOutParam.Ele1 = "--"; }
                            try
                            {
                                double db = Double.Parse(copyOutParam.Ele2);
                            }
                            catch (Exception)
                            { copyOutParam.Ele2 = "--"; }
                            try
                            {
                                double db = Double.Parse(copyOutParam.Ele3);
                            }
                            catch (Exception)
                            { copyOutParam.Ele3 = "--"; }

                            // This captures the header unit's converted values. When several
                            // headers are present, the last one in list order wins.
                            // outDoorInvCount is taken from the raw entity.
                            if (outParam.Address == 96 ||
                                outParam.Address == 100 ||
                                outParam.Address == 104 ||
                                outParam.Address == 108 ||
                                outParam.Address == 112 ||
                                outParam.Address == 116 ||
                                outParam.Address == 120 ||
                                outParam.Address == 124)
                            {
                                outTC = copyOutParam.TC.ToString();
                                outTE = copyOutParam.TE.ToString();
                                T6 = copyOutParam.T6.ToString();  //冷凝器流入配管温度
                                outT71 = copyOutParam.T71.ToString();  //压缩机吐出配管温度
                                outT72 = copyOutParam.T72.ToString();
                                outT73 = copyOutParam.T73.ToString();
                                outT7 = copyOutParam.T7.ToString();
                                outDoorInvCount = outParam.INVCount;
                                CF1 = copyOutParam.CF1;
                                CF2 = copyOutParam.CF2;
                                CF3 = copyOutParam.CF3;
                            }
                            try
                            {
                                // Any FP other than "000", or a null FP, marks outdoor grid row 5
                                // in this unit's column.
                                if (!copyOutParam.FP.Equals("000"))
                                {
                                    throw new Exception("故障代码");
                                }

                            }
                            catch (Exception ex)
                            {
                                SettableRCList(OUTDOOR_DGV, 5, outIndex + 1);
                            }


                            // Series switch: 1 fills the RHS row, 2 the RB row and 3 the XDL row.
                            // Any other value adds no row for this unit, so its column is missing
                            // from the grid.
                            switch (SystemType)
                            {
                                case 1:
                                    //室外机系列RHS.header 1台
                                    outDoorTemp.Address = copyOutParam.Address;

                                    // Range-check pattern used throughout: copy the value, parse
                                    // it, and throw when PubMaths reports it outside the bounds.
                                    // The catch copies the same value again and records the cell.
                                    // A value of "--" fails Double.Parse, so unparsable readings
                                    // are marked red too.
                                    try
                                    {
                                        outDoorTemp.CF1 = copyOutParam.CF1;
                                        double databout = Double.Parse(copyOutParam.CF1);
                                        if (PubMaths.NumberCompare(databout, 0, 100))
                                            throw new Exception("CF1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.CF1 = copyOutParam.CF1;
                                        // In series 1, CF1 (bounds 0 to 100) marks row 14 whatever
                                        // OutDoor_INV_Count is.
                                        SettableRCList(OUTDOOR_DGV, 14, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.CF2 = copyOutParam.CF2;
                                        double databout = Double.Parse(copyOutParam.CF2);
                                        if (PubMaths.NumberCompare(databout, 0, 100))
                                            throw new Exception("CF2超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.CF2 = copyOutParam.CF2;
                                        // CF2 marks row 15 when OutDoor_INV_Count is 2 or 3; with
                                        // a count of 1 no mark is recorded.
                                        if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 15, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                        {
                                            SettableRCList(OUTDOOR_DGV, 15, outIndex + 1);
                                        }

                                    }
                                    try
                                    {
                                        outDoorTemp.CF3 = copyOutParam.CF3;
                                        double databout = Double.Parse(copyOutParam.CF3);
                                        if (PubMaths.NumberCompare(databout, 0, 100))
                                            throw new Exception("CF3超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.CF3 = copyOutParam.CF3;
                                        // CF3 is marked, at row 16, only when OutDoor_INV_Count is
                                        // 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 16, outIndex + 1);
                                    }
                                    // CFFC, HEC, MSS and PIC come from the system copy, so every
                                    // ODU row repeats the same system-wide values.
                                    outDoorTemp.CFFC = copySystemEntity.CFFC;
                                    outDoorTemp.CODQ = copyOutParam.CODQ;
                                    try
                                    {
                                        outDoorTemp.CFT = copyOutParam.CFT;
                                        double databout = Double.Parse(copyOutParam.CFT);
                                        if (PubMaths.TemperatureCompare(databout, -30, 80))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.CFT = copyOutParam.CFT;
                                        // CFT, with bounds -30 to 120, marks row 24, 28 or 31 for
                                        // counts 1, 2 or 3; any other count records nothing. The
                                        // row numbers for the other fields below shift with the
                                        // count in the same way.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 24, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 28, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 31, outIndex + 1);
                                    }

                                    outDoorTemp.CRANK1 = copyOutParam.CRANK1;
                                    outDoorTemp.CRANK2 = copyOutParam.CRANK2;
                                    try
                                    {
                                        // T3A and T3C are both filled from CT and checked with the
                                        // same bounds, -30 to 120.
                                        outDoorTemp.T3A = copyOutParam.CT;
                                        double databout = Double.Parse(copyOutParam.CT);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T3A = copyOutParam.CT;
                                        // T3A marks row 26, 29 or 32 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 26, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 29, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 32, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.T3C = copyOutParam.CT;
                                        double databout = Double.Parse(copyOutParam.CT);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T3C = copyOutParam.CT;
                                        // T3C marks row 27, 30 or 33 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 27, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 30, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 33, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.Ele1 = copyOutParam.Ele1;
                                        double databout = Double.Parse(copyOutParam.Ele1);
                                        // Ele values are checked with NumberCompare against 0 to
                                        // 37.5. Ele1 marks row 16, 17 or 18 for counts 1, 2 or 3.
                                        if (PubMaths.NumberCompare(databout, 0, 37.5))
                                            throw new Exception("Ele1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.Ele1 = copyOutParam.Ele1;
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 16, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 17, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 18, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.Ele2 = copyOutParam.Ele2;
                                        double databout = Double.Parse(copyOutParam.Ele2);
                                        if (PubMaths.NumberCompare(databout, 0, 37.5))
                                            throw new Exception("Ele1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.Ele2 = copyOutParam.Ele2;
                                        // Ele2 marks row 18 for count 2 or row 19 for count 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 18, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 19, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.Ele3 = copyOutParam.Ele3;
                                        double databout = Double.Parse(copyOutParam.Ele3);
                                        if (PubMaths.NumberCompare(databout, 0, 37.5))
                                            throw new Exception("Ele1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.Ele3 = copyOutParam.Ele3;
                                        // Ele3 is marked only for count 3, at row 20.
                                        if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 20, outIndex + 1);
                                    }

                                    outDoorTemp.EXV1 = copyOutParam.EXV1;
                                    outDoorTemp.EXV2 = copyOutParam.EXV2;
                                    outDoorTemp.FP = copyOutParam.FP;
                                    outDoorTemp.HEC = copySystemEntity.HEC;
                                    try
                                    {
                                        // HP, with bounds 0 to 4.6, marks row 11, and LP, with
                                        // bounds 0 to 2, marks row 12; neither depends on the
                                        // count.
                                        outDoorTemp.HP = copyOutParam.HP;
                                        double databout = Double.Parse(copyOutParam.HP);
                                        if (PubMaths.PressureCompare(databout, 0, 4.6))
                                            throw new Exception("压力超出范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.HP = copyOutParam.HP;
                                        SettableRCList(OUTDOOR_DGV, 11, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.LP = copyOutParam.LP;
                                        double databout = Double.Parse(copyOutParam.LP);
                                        if (PubMaths.PressureCompare(databout, 0, 2))
                                            throw new Exception("压力超出范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.LP = copyOutParam.LP;
                                        SettableRCList(OUTDOOR_DGV, 12, outIndex + 1);
                                    }

                                    outDoorTemp.MHP = copyOutParam.MHP;
                                    outDoorTemp.MSS = copySystemEntity.MSS;
                                    outDoorTemp.NMS = copyOutParam.NMS;
                                    outDoorTemp.HRHE = copyOutParam.HRHE;
                                    try
                                    {
                                        // OET, with bounds -30 to 120, marks row 10 for every
                                        // count.
                                        outDoorTemp.OET = copyOutParam.OET;
                                        double databout = Double.Parse(copyOutParam.OET);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.OET = copyOutParam.OET;
                                        SettableRCList(OUTDOOR_DGV, 10, outIndex + 1);
                                    }
                                    outDoorTemp.ONOFF = copyOutParam.ONOFF;
                                    outDoorTemp.OutModel = copyOutParam.OutModel;
                                    outDoorTemp.PI = copySystemEntity.PIC;
                                    outDoorTemp.RER = copyOutParam.RER;
                                    outDoorTemp.RM = copyOutParam.RM;
                                    outDoorTemp.ST1Sta = copyOutParam.ST1Sta;
                                    outDoorTemp.SV3a = copyOutParam.SV3a;
                                    outDoorTemp.SV3b = copyOutParam.SV3b;
                                    outDoorTemp.SV3c = copyOutParam.SV3c;
                                    outDoorTemp.SV3d = copyOutParam.SV3d;
                                    outDoorTemp.SV3e = copyOutParam.SV3e;
                                    outDoorTemp.SV4 = copyOutParam.SV4;
                                    outDoorTemp.SV5 = copyOutParam.SV5;
                                    outDoorTemp.SV6 = copyOutParam.SV6;
                                    outDoorTemp.SV7 = copyOutParam.SV7;
                                    outDoorTemp.SV8 = copyOutParam.SV8;
                                    try
                                    {
                                        outDoorTemp.T5 = copyOutParam.T5;
                                        double databout = Double.Parse(copyOutParam.T5);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T5 = copyOutParam.T5;
                                        // T5 marks row 26, 30 or 33 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 26, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 30, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 33, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.T6 = copyOutParam.T6;
                                        double databout = Double.Parse(copyOutParam.T6);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T6 = copyOutParam.T6;
                                        // T6 marks row 27, 31 or 34 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 27, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 31, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 34, outIndex + 1);
                                    }

                                    try
                                    {
                                        outDoorTemp.T7 = copyOutParam.T7;
                                        double databout = Double.Parse(copyOutParam.T7);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T7 = copyOutParam.T7;
                                        // T7 marks row 28, 32 or 35 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 28, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 32, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 35, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.T71 = copyOutParam.T71;
                                        double databout = Double.Parse(copyOutParam.T71);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T71 = copyOutParam.T71;
                                        // T71 marks row 23, 26 or 28 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 23, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 26, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 28, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.T72 = copyOutParam.T72;
                                        double databout = Double.Parse(copyOutParam.T72);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T72 = copyOutParam.T72;
                                        // T72 is marked only for counts 2 or 3, at rows 27 or 29.
                                        if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 27, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 29, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.T73 = copyOutParam.T73;
                                        double databout = Double.Parse(copyOutParam.T73);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.T73 = copyOutParam.T73;
                                        // T73 is marked only for count 3, at row 30.
                                        if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 30, outIndex + 1);
                                    }
                                    // TC uses -30 to 70 and TE uses -50 to 35, which are tighter
                                    // than the general -30 to 120.
                                    try
                                    {
                                        outDoorTemp.TC = copyOutParam.TC;
                                        double databout = Double.Parse(copyOutParam.TC);
                                        if (PubMaths.TemperatureCompare(databout, -30, 70))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.TC = copyOutParam.TC;
                                        // TC marks row 21, 24 or 26 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 21, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 24, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 26, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTemp.TE = copyOutParam.TE;
                                        double databout = Double.Parse(copyOutParam.TE);
                                        if (PubMaths.TemperatureCompare(databout, -50, 35))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTemp.TE = copyOutParam.TE;
                                        // TE marks row 22, 25 or 27 for counts 1, 2 or 3.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 22, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 2)
                                            SettableRCList(OUTDOOR_DGV, 25, outIndex + 1);
                                        else if (PubParameterUnit.OutDoor_INV_Count == 3)
                                            SettableRCList(OUTDOOR_DGV, 27, outIndex + 1);
                                    }
                                    outDoorTemp.WSG1 = copyOutParam.WSG1;
                                    outDoorTemp.WSG2 = copyOutParam.WSG2;
                                    // The filled RHS row is added here; the lists become tables
                                    // only after all units have been processed.
                                    copyOutDoorEntityRHSList.Add(outDoorTemp);
                                    break;
                                case 2:
                                    outDoorTempRB.Address = copyOutParam.Address;
                                    try
                                    {
                                        outDoorTempRB.CF1 = copyOutParam.CF1;
                                        double databout = Double.Parse(copyOutParam.CF1);
                                        if (PubMaths.NumberCompare(databout, 0, 100))
                                            throw new Exception("CF1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.CF1 = copyOutParam.CF1;
                                        // In series 2, CF1 marks row 12 for every count.
                                        SettableRCList(OUTDOOR_DGV, 12, outIndex + 1);
                                    }
                                    // In series 2, CF2, Ele2 and T72 are filled only when the raw
                                    // MHP is at least 14, and smaller units leave them null. A
                                    // non-integer MHP throws here, outside any inner try, and the
                                    // per-unit catch drops the whole unit.
                                    if (Convert.ToInt32(outParam.MHP) >= 14)
                                    {
                                        try
                                        {
                                            outDoorTempRB.CF2 = copyOutParam.CF2;
                                            double databout = Double.Parse(copyOutParam.CF2);
                                            if (PubMaths.NumberCompare(databout, 0, 100))
                                                throw new Exception("CF2超出范围");
                                        }
                                        catch (Exception ex)
                                        {
                                            outDoorTempRB.CF2 = copyOutParam.CF2;
                                            // Series 2 uses only two layouts: a count of 1 and any
                                            // other count. CF2 is marked at row 13 only when the
                                            // count is not 1.
                                            if (PubParameterUnit.OutDoor_INV_Count != 1)
                                                SettableRCList(OUTDOOR_DGV, 13, outIndex + 1);
                                        }
                                    }

                                    try
                                    {
                                        outDoorTempRB.CFT = copyOutParam.CFT;
                                        double databout = Double.Parse(copyOutParam.CFT);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.CFT = copyOutParam.CFT;
                                        // CFT marks row 20 for count 1 and row 24 for any other
                                        // count.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 20, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 24, outIndex + 1);
                                    }
                                    outDoorTempRB.CODQ = copyOutParam.CODQ;
                                    outDoorTempRB.CRANK1 = copyOutParam.CRANK1;
                                    outDoorTempRB.CRANK2 = copyOutParam.CRANK2;
                                    try
                                    {
                                        outDoorTempRB.CT = copyOutParam.CT;
                                        double databout = Double.Parse(copyOutParam.CT);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.CT = copyOutParam.CT;
                                        // CT marks row 21 for count 1 and row 25 otherwise.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 21, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 25, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempRB.Ele1 = copyOutParam.Ele1;
                                        double databout = Double.Parse(copyOutParam.Ele1);
                                        if (PubMaths.NumberCompare(databout, 0, 37.5))
                                            throw new Exception("Ele1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.Ele1 = copyOutParam.Ele1;
                                        // Ele1 marks row 13 for count 1 and row 14 otherwise.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 13, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 14, outIndex + 1);
                                    }
                                    if (Convert.ToInt32(outParam.MHP) >= 14)
                                    {
                                        try
                                        {
                                            outDoorTempRB.Ele2 = copyOutParam.Ele2;
                                            double databout = Double.Parse(copyOutParam.Ele2);
                                            if (PubMaths.NumberCompare(databout, 0, 37.5))
                                                throw new Exception("Ele1超出范围");
                                        }
                                        catch (Exception ex)
                                        {
                                            outDoorTempRB.Ele2 = copyOutParam.Ele2;
                                            // Ele2 marks row 15, and only when the count is not 1.
                                            if (PubParameterUnit.OutDoor_INV_Count != 1)
                                                SettableRCList(OUTDOOR_DGV, 15, outIndex + 1);
                                        }
                                    }
                                    outDoorTempRB.EXV1 = copyOutParam.EXV1;
                                    outDoorTempRB.EXV2 = copyOutParam.EXV2;
                                    outDoorTempRB.FP = copyOutParam.FP;
                                    try
                                    {
                                        outDoorTempRB.HP = copyOutParam.HP;
                                        double databout = Double.Parse(copyOutParam.HP);
                                        if (PubMaths.PressureCompare(databout, 0, 4.6))
                                            throw new Exception("压力超出范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.HP = copyOutParam.HP;
                                        // In the series 2 layout HP marks row 9, and LP below
                                        // marks row 10.
                                        SettableRCList(OUTDOOR_DGV, 9, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempRB.LP = copyOutParam.LP;
                                        double databout = Double.Parse(copyOutParam.LP);
                                        if (PubMaths.PressureCompare(databout, 0, 2))
                                            throw new Exception("压力超出范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.LP = copyOutParam.LP;
                                        SettableRCList(OUTDOOR_DGV, 10, outIndex + 1);
                                    }
                                    outDoorTempRB.MHP = copyOutParam.MHP;
                                    outDoorTempRB.NMS = copyOutParam.NMS;
                                    try
                                    {
                                        outDoorTempRB.OET = copyOutParam.OET;
                                        double databout = Double.Parse(copyOutParam.OET);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.OET = copyOutParam.OET;
                                        // OET marks row 8 for every count.
                                        SettableRCList(OUTDOOR_DGV, 8, outIndex + 1);
                                    }
                                    outDoorTempRB.ONOFF = copyOutParam.ONOFF;
                                    outDoorTempRB.OutModel = copyOutParam.OutModel;
                                    outDoorTempRB.RER = copyOutParam.RER;
                                    outDoorTempRB.RM = copyOutParam.RM;
                                    outDoorTempRB.ST1Sta = copyOutParam.ST1Sta;
                                    outDoorTempRB.SV4 = copyOutParam.SV4;
                                    outDoorTempRB.SV7 = copyOutParam.SV7;
                                    try
                                    {
                                        outDoorTempRB.T5 = copyOutParam.T5;
                                        double databout = Double.Parse(copyOutParam.T5);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.T5 = copyOutParam.T5;
                                        // T5 marks row 22 for count 1 and row 26 otherwise.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 22, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 26, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempRB.T6 = copyOutParam.T6;
                                        double databout = Double.Parse(copyOutParam.T6);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.T6 = copyOutParam.T6;
                                        // T6 marks row 23 for count 1 and row 27 otherwise.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 23, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 27, outIndex + 1);
                                    }

                                    try
                                    {
                                        outDoorTempRB.T7 = copyOutParam.T7;
                                        double databout = Double.Parse(copyOutParam.T7);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.T7 = copyOutParam.T7;
                                        // T7 marks row 24 for count 1 and row 28 otherwise.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 24, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 28, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempRB.T71 = copyOutParam.T71;
                                        double databout = Double.Parse(copyOutParam.T71);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.T71 = copyOutParam.T71;
                                        // T71 marks row 19 for count 1 and row 22 otherwise.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 19, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 22, outIndex + 1);
                                    }
                                    if (Convert.ToInt32(outParam.MHP) >= 14)
                                    {
                                        try
                                        {
                                            outDoorTempRB.T72 = copyOutParam.T72;
                                            double databout = Double.Parse(copyOutParam.T72);
                                            if (PubMaths.TemperatureCompare(databout, -30, 120))
                                                throw new Exception("超出温度范围!");
                                        }
                                        catch (Exception ex)
                                        {
                                            outDoorTempRB.T72 = copyOutParam.T72;
                                            // T72 marks row 23, and only when the count is not 1.
                                            if (PubParameterUnit.OutDoor_INV_Count != 1)
                                                SettableRCList(OUTDOOR_DGV, 23, outIndex + 1);
                                        }
                                    }

                                    try
                                    {
                                        outDoorTempRB.TC = copyOutParam.TC;
                                        double databout = Double.Parse(copyOutParam.TC);
                                        if (PubMaths.TemperatureCompare(databout, -30, 70))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.TC = copyOutParam.TC;
                                        // TC marks row 17 for count 1 and row 20 otherwise; TE
                                        // below marks row 18 or 21.
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 17, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 20, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempRB.TE = copyOutParam.TE;
                                        double databout = Double.Parse(copyOutParam.TE);
                                        if (PubMaths.TemperatureCompare(databout, -50, 35))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempRB.TE = copyOutParam.TE;
                                        if (PubParameterUnit.OutDoor_INV_Count == 1)
                                            SettableRCList(OUTDOOR_DGV, 18, outIndex + 1);
                                        else
                                            SettableRCList(OUTDOOR_DGV, 21, outIndex + 1);
                                    }
                                    outDoorTempRB.WSG1 = copyOutParam.WSG1;
                                    outDoorTempRB.WSG2 = copyOutParam.WSG2;
                                    copyOutDoorEntityRBList.Add(outDoorTempRB);
                                    break;
                                // Series 3 has a single layout with fixed mark rows that do not
                                // depend on OutDoor_INV_Count, and it fills a smaller set of
                                // fields.
                                case 3:
                                    outDoorTempXDL.Address = copyOutParam.Address;

                                    try
                                    {
                                        outDoorTempXDL.CF1 = copyOutParam.CF1;
                                        double databout = Double.Parse(copyOutParam.CF1);
                                        if (PubMaths.NumberCompare(databout, 0, 100))
                                            throw new Exception("CF1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.CF1 = copyOutParam.CF1;
                                        // In series 3, CF1 marks row 10 and CFT below marks row
                                        // 17.
                                        SettableRCList(OUTDOOR_DGV, 10, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempXDL.CFT = copyOutParam.CFT;
                                        double databout = Double.Parse(copyOutParam.CFT);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.CFT = copyOutParam.CFT;
                                        SettableRCList(OUTDOOR_DGV, 17, outIndex + 1);
                                    }
                                    outDoorTempXDL.CODQ = copyOutParam.CODQ;
                                    outDoorTempXDL.CRANK1 = copyOutParam.CRANK1;
                                    try
                                    {
                                        outDoorTempXDL.CT = copyOutParam.CT;
                                        double databout = Double.Parse(copyOutParam.CT);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.CT = copyOutParam.CT;
                                        // CT marks row 18 and Ele1 below marks row 11.
                                        SettableRCList(OUTDOOR_DGV, 18, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempXDL.Ele1 = copyOutParam.Ele1;
                                        double databout = Double.Parse(copyOutParam.Ele1);
                                        if (PubMaths.NumberCompare(databout, 0, 37.5))
                                            throw new Exception("Ele1超出范围");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.Ele1 = copyOutParam.Ele1;
                                        SettableRCList(OUTDOOR_DGV, 11, outIndex + 1);
                                    }
                                    outDoorTempXDL.EXV1 = copyOutParam.EXV1;
                                    outDoorTempXDL.FP = copyOutParam.FP;
                                    try
                                    {
                                        outDoorTempXDL.HP = copyOutParam.HP;
                                        double databout = Double.Parse(copyOutParam.HP);
                                        if (PubMaths.PressureCompare(databout, 0, 4.6))
                                            throw new Exception("压力超出范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.HP = copyOutParam.HP;
                                        // HP marks row 8 and OET below marks row 7. LP is neither
                                        // copied nor checked in series 3.
                                        SettableRCList(OUTDOOR_DGV, 8, outIndex + 1);
                                    }
                                    outDoorTempXDL.MHP = copyOutParam.MHP;
                                    try
                                    {
                                        outDoorTempXDL.OET = copyOutParam.OET;
                                        double databout = Double.Parse(copyOutParam.OET);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.OET = copyOutParam.OET;
                                        SettableRCList(OUTDOOR_DGV, 7, outIndex + 1);
                                    }
                                    outDoorTempXDL.ONOFF = copyOutParam.ONOFF;
                                    outDoorTempXDL.OutModel = copyOutParam.OutModel;
                                    outDoorTempXDL.RER = copyOutParam.RER;
                                    outDoorTempXDL.RM = copyOutParam.RM;
                                    outDoorTempXDL.ST1Sta = copyOutParam.ST1Sta;
                                    outDoorTempXDL.SV4 = copyOutParam.SV4;
                                    outDoorTempXDL.SV5 = copyOutParam.SV5;
                                    outDoorTempXDL.SV6 = copyOutParam.SV6;
                                    try
                                    {
                                        outDoorTempXDL.T71 = copyOutParam.T71;
                                        double databout = Double.Parse(copyOutParam.T71);
                                        if (PubMaths.TemperatureCompare(databout, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.T71 = copyOutParam.T71;
                                        // T71 marks row 22 and TC below marks row 20.
                                        SettableRCList(OUTDOOR_DGV, 22, outIndex + 1);
                                    }
                                    try
                                    {
                                        outDoorTempXDL.TC = copyOutParam.TC;
                                        double databout = Double.Parse(copyOutParam.TC);
                                        if (PubMaths.TemperatureCompare(databout, -30, 70))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        outDoorTempXDL.TC = copyOutParam.TC;
                                        SettableRCList(OUTDOOR_DGV, 20, outIndex + 1);
                                    }
                                    outDoorTempXDL.WSG1 = copyOutParam.WSG1;
                                    outDoorTempXDL.WSG2 = copyOutParam.WSG2;
                                    copyOutDoorEntityXDLList.Add(outDoorTempXDL);
                                    break;
                            }
                        }
                        else
                        {
                            // For a unit without data, only the address label, type name and
                            // configured capacity are filled. Most other rows in its column are
                            // later overwritten with "--" by SetDefaultValue.
                            int num = 0;
                            num = Convert.ToInt32(copyOutParam.Address);
                            num %= 4;
                            // This finds the config entry whose address text equals the raw
                            // Address, before Address is relabeled below. No match gives null, and
                            // the per-unit catch logs it and skips the unit.
                            int ii = outList.Find(o => o.address.ToString() == copyOutParam.Address).HPint;
                            // Capacity comes from the configured HPint and TonInt through
                            // HPTonConversion, and a negative integer result shows "--".
                            copyOutParam.MHP = Convert.ToInt32(PubMethodUnit.HPTonConversion(ii.ToString(), outList.Find(o => o.address.ToString() == copyOutParam.Address).TonInt.ToString())) >= 0 ?
                                PubMethodUnit.HPTonConversion(ii.ToString(), outList.Find(o => o.address.ToString() == copyOutParam.Address).TonInt.ToString()) : "--";
                            if (num == 0)
                            {
                                copyOutParam.Address = OutAddress["header"].ToString();
                            }
                            else
                            {
                                copyOutParam.Address = OutAddress["follower"].ToString() + num.ToString();
                            }
                            // The type name comes from the configured SystemModelEnum, not from
                            // ODUTs.
                            copyOutParam.OutModel = PubParameterUnit.listOutType.Find(o => Convert.ToInt32(o.Code.Substring(0, 1)) == (int)systemList[0].SystemModelEnum).Name;
                            // This branch still switches on SystemType, so a unit without data
                            // lands in the same series list as the connected units.
                            switch (SystemType)
                            {
                                case 1:
                                    outDoorTemp.Address = copyOutParam.Address;
                                    outDoorTemp.OutModel = copyOutParam.OutModel;
                                    outDoorTemp.MHP = copyOutParam.MHP;
                                    copyOutDoorEntityRHSList.Add(outDoorTemp);
                                    break;
                                case 2:
                                    outDoorTempRB.Address = copyOutParam.Address;
                                    outDoorTempRB.OutModel = copyOutParam.OutModel;
                                    outDoorTempRB.MHP = copyOutParam.MHP;
                                    copyOutDoorEntityRBList.Add(outDoorTempRB);
                                    break;
                                case 3:
                                    outDoorTempXDL.Address = copyOutParam.Address;
                                    outDoorTempXDL.OutModel = copyOutParam.OutModel;
                                    outDoorTempXDL.MHP = copyOutParam.MHP;
                                    copyOutDoorEntityXDLList.Add(outDoorTempXDL);
                                    break;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        CommonUnit.LogUnit.Logs.LogInfo("列表图ODU循环逻辑处理异常", ex);
                    }
                }
                //处理数据
                if (linkSystem)
                {
                    // The system row shows the condensing and evaporating temperatures captured
                    // from the header unit.
                    copySystemEntity.TC = outTC;
                    copySystemEntity.TE = outTE;
                }
                if (linkSystem)
                {
                    switch (SystemType)
                    {
                        case 1:
                            copySystemEntityRHS.Defrosting = copySystemEntity.Defrosting;
                            copySystemEntityRHS.IDU_OCs = copySystemEntity.IDU_OCs;
                            copySystemEntityRHS.IDUCs = copySystemEntity.IDUCs;
                            copySystemEntityRHS.MEE = copySystemEntity.MEE;
                            copySystemEntityRHS.MutSta = copySystemEntity.MutSta;
                            copySystemEntityRHS.ODUCs = copySystemEntity.ODUCs;
                            copySystemEntityRHS.ODUTs = copySystemEntity.ODUTs;
                            copySystemEntityRHS.OTR = copySystemEntity.OTR;
                            copySystemEntityRHS.OW = copySystemEntity.OW;
                            copySystemEntityRHS.PM = copySystemEntity.PM;
                            copySystemEntityRHS.Preheat = copySystemEntity.Preheat;
                            copySystemEntityRHS.RM = RunStatus;
                            copySystemEntityRHS.RO = copySystemEntity.RO;
                            copySystemEntityRHS.SCM = copySystemEntity.SCM;
                            // In series 1, a negative SCT from HPTonConversion shows "--"; series
                            // 2 and 3 copy the conversion result as is.
                            copySystemEntityRHS.SCT = Convert.ToInt32(PubMethodUnit.HPTonConversion(copySystemEntity.SCT, copySystemEntity.SCTon)) < 0 ? "--" : PubMethodUnit.HPTonConversion(copySystemEntity.SCT, copySystemEntity.SCTon);
                            copySystemEntityRHS.SPS = copySystemEntity.SPS;
                            try
                            {
                                copySystemEntityRHS.T4 = copySystemEntity.T4;
                                double data = Double.Parse(copySystemEntity.T4);
                                // Series 1 system checks: T4 (-30 to 120) marks row 11, TC (-30 to
                                // 70) marks row 12, and TE (-50 to 35) marks row 14.
                                if (PubMaths.TemperatureCompare(data, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRHS.T4 = copySystemEntity.T4;
                                SettableRCList(SYSTEM_DGV, 11, 1);
                            }
                            try
                            {
                                copySystemEntityRHS.TC = copySystemEntity.TC;
                                double data = Double.Parse(copySystemEntity.TC);
                                if (PubMaths.TemperatureCompare(data, -30, 70))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRHS.TC = copySystemEntity.TC;
                                SettableRCList(SYSTEM_DGV, 12, 1);
                            }
                            copySystemEntityRHS.Tcs = copySystemEntity.Tcs;
                            try
                            {
                                copySystemEntityRHS.TE = copySystemEntity.TE;
                                double data = Double.Parse(copySystemEntity.TE);
                                if (PubMaths.TemperatureCompare(data, -50, 35))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRHS.TE = copySystemEntity.TE;
                                SettableRCList(SYSTEM_DGV, 14, 1);
                            }
                            copySystemEntityRHS.Tes = copySystemEntity.Tes;
                            copySystemEntityRHSList.Add(copySystemEntityRHS);
                            break;
                        case 2:
                            copySystemEntityRB.Defrosting = copySystemEntity.Defrosting;
                            try
                            {
                                copySystemEntityRB.HPS1 = copySystemEntity.HPS1;
                                double data = Double.Parse(copySystemEntity.HPS1);
                                // Series 2 system checks: HPS1 (0 to 4.6) marks row 12, LPS2 (0 to
                                // 2) row 13, T4 row 11, TC row 16 and TE row 18.
                                if (PubMaths.PressureCompare(data, 0, 4.6))
                                    throw new Exception("压力超出范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRB.HPS1 = copySystemEntity.HPS1;
                                SettableRCList(SYSTEM_DGV, 12, 1);
                            }
                            copySystemEntityRB.IDU_OCs = copySystemEntity.IDU_OCs;
                            copySystemEntityRB.IDUCs = copySystemEntity.IDUCs;
                            try
                            {
                                copySystemEntityRB.LPS2 = copySystemEntity.LPS2;
                                double data = Double.Parse(copySystemEntity.LPS2);
                                if (PubMaths.PressureCompare(data, 0, 2))
                                    throw new Exception("压力超出范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRB.LPS2 = copySystemEntity.LPS2;
                                SettableRCList(SYSTEM_DGV, 13, 1);
                            }
                            copySystemEntityRB.MEE = copySystemEntity.MEE;
                            copySystemEntityRB.MutSta = copySystemEntity.MutSta;
                            copySystemEntityRB.ODUCs = copySystemEntity.ODUCs;
                            copySystemEntityRB.ODUTs = copySystemEntity.ODUTs;
                            copySystemEntityRB.OTR = copySystemEntity.OTR;
                            copySystemEntityRB.OW = copySystemEntity.OW;
                            copySystemEntityRB.PM = copySystemEntity.PM;
                            copySystemEntityRB.Preheat = copySystemEntity.Preheat;
                            copySystemEntityRB.RM = RunStatus;
                            copySystemEntityRB.RO = copySystemEntity.RO;
                            copySystemEntityRB.SCM = copySystemEntity.SCM;
                            copySystemEntityRB.SCT = PubMethodUnit.HPTonConversion(copySystemEntity.SCT, copySystemEntity.SCTon);
                            copySystemEntityRB.SPS = copySystemEntity.SPS;
                            copySystemEntityRB.T2AAve = copySystemEntity.T2AAve;
                            copySystemEntityRB.T2BAve = copySystemEntity.T2BAve;
                            try
                            {
                                copySystemEntityRB.T4 = copySystemEntity.T4;
                                double data = Double.Parse(copySystemEntity.T4);
                                if (PubMaths.TemperatureCompare(data, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRB.T4 = copySystemEntity.T4;
                                SettableRCList(SYSTEM_DGV, 11, 1);
                            }
                            try
                            {
                                copySystemEntityRB.TC = copySystemEntity.TC;
                                double data = Double.Parse(copySystemEntity.TC);
                                if (PubMaths.TemperatureCompare(data, -30, 70))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRB.TC = copySystemEntity.TC;
                                SettableRCList(SYSTEM_DGV, 16, 1);
                            }
                            copySystemEntityRB.Tcs = copySystemEntity.Tcs;
                            try
                            {
                                copySystemEntityRB.TE = copySystemEntity.TE;
                                double data = Double.Parse(copySystemEntity.TE);
                                if (PubMaths.TemperatureCompare(data, -30, 70))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityRB.TE = copySystemEntity.TE;
                                SettableRCList(SYSTEM_DGV, 18, 1);
                            }
                            copySystemEntityRB.Tes = copySystemEntity.Tes;
                            copySystemEntityRBList.Add(copySystemEntityRB);
                            break;
                        case 3:
                            // Series 3 copies HPS1 without a range check. Only T4 (row 9) and TC
                            // (row 10) are checked.
                            copySystemEntityXDL.Defrosting = copySystemEntity.Defrosting;
                            copySystemEntityXDL.IDU_OCs = copySystemEntity.IDU_OCs;
                            copySystemEntityXDL.IDUCs = copySystemEntity.IDUCs;
                            copySystemEntityXDL.MEE = copySystemEntity.MEE;
                            copySystemEntityXDL.ODUCs = copySystemEntity.ODUCs;
                            copySystemEntityXDL.ODUTs = copySystemEntity.ODUTs;
                            copySystemEntityXDL.HPS1 = copySystemEntity.HPS1;
                            copySystemEntityXDL.RM = RunStatus;
                            copySystemEntityXDL.RO = copySystemEntity.RO;
                            copySystemEntityXDL.SCM = copySystemEntity.SCM;
                            copySystemEntityXDL.SCT = PubMethodUnit.HPTonConversion(copySystemEntity.SCT, copySystemEntity.SCTon);
                            try
                            {
                                copySystemEntityXDL.T4 = copySystemEntity.T4;
                                double data = Double.Parse(copySystemEntity.T4);
                                if (PubMaths.TemperatureCompare(data, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityXDL.T4 = copySystemEntity.T4;
                                SettableRCList(SYSTEM_DGV, 9, 1);
                            }
                            try
                            {
                                copySystemEntityXDL.TC = copySystemEntity.TC;
                                double data = Double.Parse(copySystemEntity.TC);
                                if (PubMaths.TemperatureCompare(data, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                copySystemEntityXDL.TC = copySystemEntity.TC;
                                SettableRCList(SYSTEM_DGV, 10, 1);
                            }
                            copySystemEntityXDLList.Add(copySystemEntityXDL);
                            break;
                    }
                }
                else
                {
                    // For a disconnected system, only the configured capacity, type name and unit
                    // counts are shown from systemList[0]. SetDefaultValue later blanks the
                    // remaining system rows.
                    int ii = systemList[0].HPint;
                    string sysmptonStr = Convert.ToInt32(PubMethodUnit.HPTonConversion(ii.ToString(), systemList[0].TonInt.ToString())) >= 0 ?
                        PubMethodUnit.HPTonConversion(ii.ToString(), systemList[0].TonInt.ToString()) : "--";
                    // offline_Model is assigned only after the IDU loop, so this switch sees the
                    // value from the previous call. On the first call it is 0, no case matches,
                    // and no system row is added.
                    switch (offline_Model)
                    {
                        case 1:
                            copySystemEntityRHS.SCT = sysmptonStr;
                            copySystemEntityRHS.ODUTs = PubParameterUnit.listOutType.Find(o => Convert.ToInt32(o.Code.Substring(0, 1)) == (int)systemList[0].SystemModelEnum).Name;
                            copySystemEntityRHS.ODUCs = systemList[0].ODUNum.ToString();
                            copySystemEntityRHS.IDUCs = systemList[0].IDUNum.ToString();
                            copySystemEntityRHSList.Add(copySystemEntityRHS);
                            break;
                        case 2:
                            copySystemEntityRB.SCT = sysmptonStr;
                            copySystemEntityRB.ODUTs = PubParameterUnit.listOutType.Find(o => Convert.ToInt32(o.Code.Substring(0, 1)) == (int)systemList[0].SystemModelEnum).Name;
                            copySystemEntityRB.ODUCs = systemList[0].ODUNum.ToString();
                            copySystemEntityRB.IDUCs = systemList[0].IDUNum.ToString();
                            copySystemEntityRBList.Add(copySystemEntityRB);
                            break;
                        case 3:
                            copySystemEntityXDL.SCT = sysmptonStr;
                            copySystemEntityXDL.ODUTs = PubParameterUnit.listOutType.Find(o => Convert.ToInt32(o.Code.Substring(0, 1)) == (int)systemList[0].SystemModelEnum).Name;
                            copySystemEntityXDL.ODUCs = systemList[0].ODUNum.ToString();
                            copySystemEntityXDL.IDUCs = systemList[0].IDUNum.ToString();
                            copySystemEntityXDLList.Add(copySystemEntityXDL);
                            break;
                    }
                }
                //inDoorEntity IDU
                List<CopyInDoorEntityRHS> copyInDoorEntityRHSList = new List<CopyInDoorEntityRHS>();
                List<CopyInDoorEntityRB> copyInDoorEntityRBList = new List<CopyInDoorEntityRB>();
                List<CopyInDoorEntityXDL> copyInDoorEntityXDLList = new List<CopyInDoorEntityXDL>();
                // The same slot index is reset so the IDU flags start at slot 0.
                dataHaveODUIndex = -1;
                foreach (InDoorEntity inParam in inDoorEntityList)
                {
                    dataHaveODUIndex++;
                    dataHaveIDU[dataHaveODUIndex] = inParam.DataHave.ToString();
                    try
                    {
                        int inIndex = inDoorEntityList.IndexOf(inParam);
                        CopyInDoorEntity copyInParam = CopyEntityObject<InDoorEntity, CopyInDoorEntity>(inParam);

                        CopyInDoorEntityRHS inDoorTemp = new CopyInDoorEntityRHS();
                        CopyInDoorEntityRB inDoorTempRB = new CopyInDoorEntityRB();
                        CopyInDoorEntityXDL inDoorTempXDL = new CopyInDoorEntityXDL();
                        if (inParam.DataHave)
                        {
                            string inModel = "--";
                            int runModelIndex = 0;
                            // The RunModel text is parsed to a mode number and looked up in the
                            // dicInRunModel parameter. Any failure shows "--" and leaves
                            // runModelIndex at 0, which also makes the set temperature "--".
                            try
                            {
                                runModelIndex = int.Parse(copyInParam.RunModel);
                                inModel = dicInRunModel[runModelIndex.ToString()].ToString();

                            }
                            catch (Exception ex)
                            {
                                inModel = "--";
                            }
                            copyInParam.RunModel = inModel;
                            //风量控制
                            try
                            {
                                // The WSP code becomes its label (L, M, H, A, OFF or "--") before
                                // it is copied into the series row.
                                copyInParam.WSP = GetWSPStr(copyInParam.WSP);
                            }
                            catch (Exception ex)
                            {
                                copyInParam.WSP = "--";
                            }
                            try
                            {
                                // The set temperature uses the raw DSPRT and DSPHT from inParam,
                                // not the copy, and is converted inside SettingTempByModel.
                                copyInParam.SetTemperature = MonitorBusiness.SettingTempByModel(inParam.DSPRT, inParam.DSPHT, runModelIndex);
                            }
                            catch (Exception ex)
                            {
                                copyInParam.SetTemperature = "--";
                            }
                            //温度1
                            try
                            {
                                // T1, T2A and T2B are converted with the configured temperature
                                // unit, and a failure becomes "--", which the range checks below
                                // then mark.
                                double T1 = Double.Parse(copyInParam.T1);
                                T1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, T1);
                                copyInParam.T1 = T1.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyInParam.T1 = "--";
                            }
                            //温度2A
                            try
                            {
                                double T2A = Double.Parse(copyInParam.T2A);
                                T2A = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, T2A);
                                copyInParam.T2A = T2A.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyInParam.T2A = "--";
                            }
                            //温度2B
                            try
                            {
                                double T2B = Double.Parse(copyInParam.T2B);
                                T2B = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, T2B);
                                copyInParam.T2B = T2B.ToString();
                            }
                            catch (Exception ex)
                            {
                                copyInParam.T2B = "--";
                            }

                            //TC使用ODU的TC
                            copyInParam.TC = outTC.ToString();
                            //计算列表图的DSH=类似
                            copyInParam.DSH = PubMaths.GetDSH(outT71, outT72, outT73, outTC, CF1, CF2, CF3);
                            // DSH and these three derived values are computed as in
                            // GraphsBusiness, from the header captures and this unit's converted
                            // temperatures.
                            copyInParam.ZLSSJGRD = PubMaths.ZLSSJGRD(copyInParam.T2B, copyInParam.T2A, copyInParam.T1);
                            copyInParam.ZRSSJGLD = PubMaths.ZRSSJGLD(copyInParam.T1, outTC, copyInParam.T2A);
                            copyInParam.ZRSJYXS = PubMaths.ZRSJYXS(outTC, copyInParam.T2A, copyInParam.T1);
                            try
                            {
                                // Indoor fault check: any FP other than "00", or a null FP, marks
                                // indoor grid row 3.
                                if (!copyInParam.FP.Equals("00"))
                                {
                                    throw new Exception("故障代码");
                                }

                            }
                            catch (Exception ex)
                            {
                                SettableRCList(INDOOR_DGV, 3, inIndex + 1);
                            }
                            switch (SystemType)
                            {
                                case 1:
                                    inDoorTemp.Address = copyInParam.Address;
                                    inDoorTemp.DSH = copyInParam.DSH;
                                    inDoorTemp.EXV = copyInParam.EXV;
                                    inDoorTemp.FP = copyInParam.FP;
                                    inDoorTemp.IDHPs = copyInParam.IDHPs;
                                    //室内机型号 
                                    inDoorTemp.IDUTypes = PubMethodUnit.P_funInDoorModeExChange(copyInParam.IDUTypes);
                                    inDoorTemp.ONOFF = copyInParam.ONOFF;
                                    inDoorTemp.RunModel = copyInParam.RunModel;
                                    inDoorTemp.SetTemperature = copyInParam.SetTemperature;
                                    try
                                    {
                                        inDoorTemp.T1 = copyInParam.T1;
                                        double data = Double.Parse(copyInParam.T1);
                                        // All three series use the same indoor rows. T1, T2A and
                                        // T2B use -30 to 120 and mark rows 7, 10 and 11, and TC
                                        // uses -30 to 70 and marks row 12.
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTemp.T1 = copyInParam.T1;
                                        SettableRCList(INDOOR_DGV, 7, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTemp.T2A = copyInParam.T2A;
                                        double data = Double.Parse(copyInParam.T2A);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTemp.T2A = copyInParam.T2A;
                                        SettableRCList(INDOOR_DGV, 10, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTemp.T2B = copyInParam.T2B;
                                        double data = Double.Parse(copyInParam.T2B);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTemp.T2B = copyInParam.T2B;
                                        SettableRCList(INDOOR_DGV, 11, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTemp.TC = copyInParam.TC;
                                        double data = Double.Parse(copyInParam.TC);
                                        if (PubMaths.TemperatureCompare(data, -30, 70))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTemp.TC = copyInParam.TC;
                                        SettableRCList(INDOOR_DGV, 12, inIndex + 1);
                                    }
                                    inDoorTemp.WSP = copyInParam.WSP;
                                    inDoorTemp.ZLSSJGRD = copyInParam.ZLSSJGRD;
                                    inDoorTemp.ZRSJYXS = copyInParam.ZRSJYXS;
                                    inDoorTemp.ZRSSJGLD = copyInParam.ZRSSJGLD;
                                    copyInDoorEntityRHSList.Add(inDoorTemp);
                                    break;
                                case 2:
                                    inDoorTempRB.Address = copyInParam.Address;
                                    inDoorTempRB.DSH = copyInParam.DSH;
                                    inDoorTempRB.EXV = copyInParam.EXV;
                                    inDoorTempRB.FP = copyInParam.FP;
                                    inDoorTempRB.IDHPs = copyInParam.IDHPs;
                                    //室内机型号
                                    inDoorTempRB.IDUTypes = PubMethodUnit.P_funInDoorModeExChange(copyInParam.IDUTypes);
                                    inDoorTempRB.ONOFF = copyInParam.ONOFF;
                                    inDoorTempRB.RunModel = copyInParam.RunModel;
                                    inDoorTempRB.SetTemperature = copyInParam.SetTemperature;

                                    try
                                    {
                                        inDoorTempRB.T1 = copyInParam.T1;
                                        double data = Double.Parse(copyInParam.T1);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempRB.T1 = copyInParam.T1;
                                        SettableRCList(INDOOR_DGV, 7, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTempRB.T2A = copyInParam.T2A;
                                        double data = Double.Parse(copyInParam.T2A);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempRB.T2A = copyInParam.T2A;
                                        SettableRCList(INDOOR_DGV, 10, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTempRB.T2B = copyInParam.T2B;
                                        double data = Double.Parse(copyInParam.T2B);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempRB.T2B = copyInParam.T2B;
                                        SettableRCList(INDOOR_DGV, 11, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTempRB.TC = copyInParam.TC;
                                        double data = Double.Parse(copyInParam.TC);
                                        if (PubMaths.TemperatureCompare(data, -30, 70))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempRB.TC = copyInParam.TC;
                                        SettableRCList(INDOOR_DGV, 12, inIndex + 1);
                                    }
                                    inDoorTempRB.WSP = copyInParam.WSP;
                                    inDoorTempRB.ZLSSJGRD = copyInParam.ZLSSJGRD;
                                    inDoorTempRB.ZRSJYXS = copyInParam.ZRSJYXS;
                                    inDoorTempRB.ZRSSJGLD = copyInParam.ZRSSJGLD;
                                    copyInDoorEntityRBList.Add(inDoorTempRB);
                                    break;
                                case 3:
                                    inDoorTempXDL.Address = copyInParam.Address;
                                    inDoorTempXDL.DSH = copyInParam.DSH;
                                    inDoorTempXDL.EXV = copyInParam.EXV;
                                    inDoorTempXDL.FP = copyInParam.FP;
                                    inDoorTempXDL.IDHPs = copyInParam.IDHPs;
                                    //室内机型号
                                    inDoorTempXDL.IDUTypes = PubMethodUnit.P_funInDoorModeExChange(copyInParam.IDUTypes);
                                    inDoorTempXDL.ONOFF = copyInParam.ONOFF;
                                    inDoorTempXDL.RunModel = copyInParam.RunModel;
                                    inDoorTempXDL.SetTemperature = copyInParam.SetTemperature;

                                    try
                                    {
                                        inDoorTempXDL.T1 = copyInParam.T1;
                                        double data = Double.Parse(copyInParam.T1);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempXDL.T1 = copyInParam.T1;
                                        SettableRCList(INDOOR_DGV, 7, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTempXDL.T2A = copyInParam.T2A;
                                        double data = Double.Parse(copyInParam.T2A);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempXDL.T2A = copyInParam.T2A;
                                        SettableRCList(INDOOR_DGV, 10, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTempXDL.T2B = copyInParam.T2B;
                                        double data = Double.Parse(copyInParam.T2B);
                                        if (PubMaths.TemperatureCompare(data, -30, 120))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempXDL.T2B = copyInParam.T2B;
                                        SettableRCList(INDOOR_DGV, 11, inIndex + 1);
                                    }
                                    try
                                    {
                                        inDoorTempXDL.TC = copyInParam.TC;
                                        double data = Double.Parse(copyInParam.TC);
                                        if (PubMaths.TemperatureCompare(data, -30, 70))
                                            throw new Exception("超出温度范围!");
                                    }
                                    catch (Exception ex)
                                    {
                                        inDoorTempXDL.TC = copyInParam.TC;
                                        SettableRCList(INDOOR_DGV, 12, inIndex + 1);
                                    }
                                    inDoorTempXDL.WSP = copyInParam.WSP;
                                    inDoorTempXDL.ZLSSJGRD = copyInParam.ZLSSJGRD;
                                    inDoorTempXDL.ZRSJYXS = copyInParam.ZRSJYXS;
                                    inDoorTempXDL.ZRSSJGLD = copyInParam.ZRSSJGLD;
                                    copyInDoorEntityXDLList.Add(inDoorTempXDL);
                                    break;

                            }
                        }
                        else
                        {
                            // A disconnected indoor unit gets its address plus the type and
                            // capacity from the config entry with the same address. A missing
                            // entry throws, and the per-unit catch skips the unit. The switch uses
                            // offline_Model from the previous call.
                            switch (offline_Model)
                            {
                                case 1:
                                    inDoorTemp.Address = copyInParam.Address;
                                    inDoorTemp.IDUTypes = PubMethodUnit.P_funInDoorModeExChange((int)inList.Find(p => p.address == copyInParam.Address).InDoorEnum);
                                    inDoorTemp.IDHPs = PubMethodUnit.p_funGetIDUHpKBtuByUnit(inList.Find(p => p.address == copyInParam.Address).HPint).ToString();
                                    copyInDoorEntityRHSList.Add(inDoorTemp);
                                    break;
                                case 2:
                                    inDoorTempRB.Address = copyInParam.Address;
                                    inDoorTempRB.IDUTypes = PubMethodUnit.P_funInDoorModeExChange((int)inList.Find(p => p.address == copyInParam.Address).InDoorEnum);
                                    inDoorTempRB.IDHPs = PubMethodUnit.p_funGetIDUHpKBtuByUnit(inList.Find(p => p.address == copyInParam.Address).HPint).ToString();
                                    copyInDoorEntityRBList.Add(inDoorTempRB);
                                    break;
                                case 3:
                                    inDoorTempXDL.Address = copyInParam.Address;
                                    inDoorTempXDL.IDUTypes = PubMethodUnit.P_funInDoorModeExChange((int)inList.Find(p => p.address == copyInParam.Address).InDoorEnum);
                                    inDoorTempXDL.IDHPs = PubMethodUnit.p_funGetIDUHpKBtuByUnit(inList.Find(p => p.address == copyInParam.Address).HPint).ToString();
                                    copyInDoorEntityXDLList.Add(inDoorTempXDL);
                                    break;
                            }
                        }
                        copyInDoorEntityList.Add(copyInParam);
                    }
                    catch (Exception ex)
                    {
                        CommonUnit.LogUnit.Logs.LogInfo("列表图IDU循环逻辑处理异常", ex);
                    }
                }
                // offline_Model is set to the configured series whenever the snapshot is not fully
                // connected, that is, when the system or any ODU lacks data, or any IDU lacks
                // data. Null slots never equal "False", so unused slots do not count.
                List<ConfigTree> isOfflineSystem = PubParameterUnit.G_dicSystemAddress["SYSTEM"];
                if (!(linkSystem && dataHaveODU.ToList().IndexOf("False") < 0) || (dataHaveIDU.ToList().IndexOf("False") >= 0))
                {
                    offline_Model = (int)isOfflineSystem[0].SystemModelEnum;
                }
                // Fully connected data build their tables by SystemType. Otherwise the tables are
                // built by offline_Model, which has just been refreshed above.
                if (linkSystem && dataHaveODU.ToList().IndexOf("False") < 0 && dataHaveIDU.ToList().IndexOf("False") < 0)
                {
                    switch (SystemType)
                    {
                        case 1:
                            // Each list becomes a table with one row per property and one column
                            // per unit, labeled from the series name array. Row 18 is then dropped
                            // from the series 1 system table.
                            systemDT = RowToColumns(ListToDataTable<CopySystemEntityRHS>(copySystemEntityRHSList), ListDataNameStrArray("system", "RHS", PubParameterUnit.G_ListDataSYS_StrArray));
                            systemDT.Rows.RemoveAt(18);
                            outDoorDT = RowToColumns(ListToDataTable<CopyOutDoorEntityRHS>(copyOutDoorEntityRHSList), ListDataNameStrArray("odu", "RHS", PubParameterUnit.G_ListDataODU_StrArray));
                            if (PubParameterUnit.OutDoor_INV_Count == 1)
                            {
                                // Rows are removed in descending index order, so each index still
                                // refers to the table as built. The table needs at least 50 rows,
                                // or RemoveAt throws and the method returns null. A lower
                                // OutDoor_INV_Count removes more rows: 13 for count 1, 7 for count
                                // 2 and 3 for count 3.
                                outDoorDT.Rows.RemoveAt(49);
                                outDoorDT.Rows.RemoveAt(44);
                                outDoorDT.Rows.RemoveAt(43);
                                outDoorDT.Rows.RemoveAt(39);
                                outDoorDT.Rows.RemoveAt(38);
                                outDoorDT.Rows.RemoveAt(31);
                                outDoorDT.Rows.RemoveAt(30);
                                outDoorDT.Rows.RemoveAt(23);
                                outDoorDT.Rows.RemoveAt(22);
                                outDoorDT.Rows.RemoveAt(20);
                                outDoorDT.Rows.RemoveAt(19);
                                outDoorDT.Rows.RemoveAt(16);
                                outDoorDT.Rows.RemoveAt(15);
                            }
                            else if (PubParameterUnit.OutDoor_INV_Count == 2)
                            {
                                outDoorDT.Rows.RemoveAt(49);
                                outDoorDT.Rows.RemoveAt(39);
                                outDoorDT.Rows.RemoveAt(38);
                                outDoorDT.Rows.RemoveAt(31);
                                outDoorDT.Rows.RemoveAt(23);
                                outDoorDT.Rows.RemoveAt(20);
                                outDoorDT.Rows.RemoveAt(16);
                            }
                            else if (PubParameterUnit.OutDoor_INV_Count == 3)
                            {
                                outDoorDT.Rows.RemoveAt(39);
                                outDoorDT.Rows.RemoveAt(38);
                                outDoorDT.Rows.RemoveAt(23);
                            }
                            inDoorDT = RowToColumns(ListToDataTable<CopyInDoorEntityRHS>(copyInDoorEntityRHSList), ListDataNameStrArray("idu", "RHS", PubParameterUnit.G_ListDataIDU_StrArray));
                            break;
                        case 2:
                            systemDT = RowToColumns(ListToDataTable<CopySystemEntityRB>(copySystemEntityRBList), ListDataNameStrArray("system", "RB", PubParameterUnit.G_ListDataSYS_StrArray));
                            // The series 2 system table drops rows 19 and then 17. The ODU table
                            // drops six rows for count 1, and only row 27 for any other count.
                            systemDT.Rows.RemoveAt(19);
                            systemDT.Rows.RemoveAt(17);
                            outDoorDT.Clear();
                            outDoorDT = RowToColumns(ListToDataTable<CopyOutDoorEntityRB>(copyOutDoorEntityRBList), ListDataNameStrArray("odu", "RB", PubParameterUnit.G_ListDataODURB_StrArray));
                            if (PubParameterUnit.OutDoor_INV_Count == 1)
                            {
                                outDoorDT.Rows.RemoveAt(27);
                                outDoorDT.Rows.RemoveAt(23);
                                outDoorDT.Rows.RemoveAt(19);
                                outDoorDT.Rows.RemoveAt(17);
                                outDoorDT.Rows.RemoveAt(15);
                                outDoorDT.Rows.RemoveAt(13);
                            }
                            else
                                outDoorDT.Rows.RemoveAt(27);
                            inDoorDT = RowToColumns(ListToDataTable<CopyInDoorEntityRB>(copyInDoorEntityRBList), ListDataNameStrArray("idu", "RB", PubParameterUnit.G_ListDataIDU_StrArray));
                            break;
                        case 3:
                            // Series 3 uses its own name arrays and removes no rows.
                            systemDT = RowToColumns(ListToDataTable<CopySystemEntityXDL>(copySystemEntityXDLList), ListDataNameStrArray("system", "XDL", PubParameterUnit.G_ListDataSYS_StrArrayByXDL));
                            outDoorDT = RowToColumns(ListToDataTable<CopyOutDoorEntityXDL>(copyOutDoorEntityXDLList), ListDataNameStrArray("odu", "XDL", PubParameterUnit.G_ListDataODUXDL_StrArray));
                            inDoorDT = RowToColumns(ListToDataTable<CopyInDoorEntityXDL>(copyInDoorEntityXDLList), ListDataNameStrArray("idu", "XDL", PubParameterUnit.G_ListDataIDU_StrArray));
                            break;
                    }
                }
                else
                {
                    switch (offline_Model)
                    {
                        case 1:
                            systemDT = RowToColumns(ListToDataTable<CopySystemEntityRHS>(copySystemEntityRHSList), ListDataNameStrArray("system", "RHS", PubParameterUnit.G_ListDataSYS_StrArray));
                            systemDT.Rows.RemoveAt(18);//除去最大HP系统列
                            outDoorDT = RowToColumns(ListToDataTable<CopyOutDoorEntityRHS>(copyOutDoorEntityRHSList), ListDataNameStrArray("odu", "RHS", PubParameterUnit.G_ListDataODU_StrArray));
                            //除去不需要的油压比
                            if (PubParameterUnit.OutDoor_INV_Count == 1)
                            {
                                // The offline series 1 removals are 12 rows for count 1, 6 for
                                // count 2 and 2 for count 3, again in descending order.
                                outDoorDT.Rows.RemoveAt(49);
                                outDoorDT.Rows.RemoveAt(44);
                                outDoorDT.Rows.RemoveAt(43);
                                outDoorDT.Rows.RemoveAt(39);
                                outDoorDT.Rows.RemoveAt(38);
                                outDoorDT.Rows.RemoveAt(31);
                                outDoorDT.Rows.RemoveAt(30);
                                outDoorDT.Rows.RemoveAt(22);
                                outDoorDT.Rows.RemoveAt(20);
                                outDoorDT.Rows.RemoveAt(19);
                                outDoorDT.Rows.RemoveAt(16);
                                outDoorDT.Rows.RemoveAt(15);
                            }
                            else if (PubParameterUnit.OutDoor_INV_Count == 2)
                            {
                                outDoorDT.Rows.RemoveAt(49);
                                outDoorDT.Rows.RemoveAt(39);
                                outDoorDT.Rows.RemoveAt(38);
                                outDoorDT.Rows.RemoveAt(31);
                                outDoorDT.Rows.RemoveAt(20);
                                outDoorDT.Rows.RemoveAt(16);
                            }
                            else if (PubParameterUnit.OutDoor_INV_Count == 3)
                            {
                                outDoorDT.Rows.RemoveAt(39);
                                outDoorDT.Rows.RemoveAt(38);
                            }
                            inDoorDT = RowToColumns(ListToDataTable<CopyInDoorEntityRHS>(copyInDoorEntityRHSList), ListDataNameStrArray("idu", "RHS", PubParameterUnit.G_ListDataIDU_StrArray));
                            break;
                        case 2:
                            systemDT = RowToColumns(ListToDataTable<CopySystemEntityRB>(copySystemEntityRBList), ListDataNameStrArray("system", "RB", PubParameterUnit.G_ListDataSYS_StrArray));
                            systemDT.Rows.RemoveAt(19);
                            systemDT.Rows.RemoveAt(17);
                            outDoorDT.Clear();
                            outDoorDT = RowToColumns(ListToDataTable<CopyOutDoorEntityRB>(copyOutDoorEntityRBList), ListDataNameStrArray("odu", "RB", PubParameterUnit.G_ListDataODURB_StrArray));
                            if (PubParameterUnit.OutDoor_INV_Count == 1)
                            {
                                // The offline series 2 removals match the connected case: six rows
                                // for count 1, otherwise row 27 only.
                                outDoorDT.Rows.RemoveAt(27);
                                outDoorDT.Rows.RemoveAt(23);
                                outDoorDT.Rows.RemoveAt(19);
                                outDoorDT.Rows.RemoveAt(17);
                                outDoorDT.Rows.RemoveAt(15);
                                outDoorDT.Rows.RemoveAt(13);
                            }
                            else
                                outDoorDT.Rows.RemoveAt(27);
                            inDoorDT = RowToColumns(ListToDataTable<CopyInDoorEntityRB>(copyInDoorEntityRBList), ListDataNameStrArray("idu", "RB", PubParameterUnit.G_ListDataIDU_StrArray));
                            break;
                        case 3:
                            systemDT = RowToColumns(ListToDataTable<CopySystemEntityXDL>(copySystemEntityXDLList), ListDataNameStrArray("system", "XDL", PubParameterUnit.G_ListDataSYS_StrArrayByXDL));
                            outDoorDT = RowToColumns(ListToDataTable<CopyOutDoorEntityXDL>(copyOutDoorEntityXDLList), ListDataNameStrArray("odu", "XDL", PubParameterUnit.G_ListDataODUXDL_StrArray));
                            inDoorDT = RowToColumns(ListToDataTable<CopyInDoorEntityXDL>(copyInDoorEntityXDLList), ListDataNameStrArray("idu", "XDL", PubParameterUnit.G_ListDataIDU_StrArray));
                            break;
                    }
                }
                dataHaveODUIndex = -1;
                //msEntity MS
                foreach (MSEntity mSEntity in msEntityList)
                {
                    // dataHaveMS has three slots, so a fourth MS entry throws at this write and
                    // the method returns null.
                    dataHaveODUIndex++;
                    dataHaveMS[dataHaveODUIndex] = mSEntity.DataHave.ToString();
                    int mSIndex = msEntityList.IndexOf(mSEntity);
                    CopyMSEntity copyMSEntity = CopyEntityObject<MSEntity, CopyMSEntity>(mSEntity);
                    // The display address is the numeric Address plus one, prefixed by
                    // msname["msname"] when msname has entries and by "MS" otherwise. Example:
                    // Address "0" gives "MS1". A non-numeric Address throws and, with no per-entry
                    // catch in this loop, the method returns null.
                    int ii = Convert.ToInt32(copyMSEntity.Address);
                    ii++;
                    if (msname != null && msname.Count > 0)
                        copyMSEntity.Address = msname["msname"].ToString() + ii.ToString();
                    else
                        copyMSEntity.Address = "MS" + ii.ToString();

                    // Only MS entries with data are converted and checked; the others are added
                    // unchanged apart from the address label.
                    if (mSEntity.DataHave)
                    {
                        //高压压力
                        try
                        {
                            // Nested pattern: the outer try converts and the inner try
                            // range-checks and records the cell. A value that fails conversion
                            // keeps its raw text and gets no mark, because the empty outer catch
                            // skips the check.
                            copyMSEntity.MHP1 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, Double.Parse(copyMSEntity.MHP1)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double hp1 = Double.Parse(copyMSEntity.MHP1);
                                if (PubMaths.PressureCompare(hp1, 0, 4.6))
                                    throw new Exception("压力超出范围!");
                            }
                            catch (Exception ex)
                            {
                                // MS mark rows, all in column mSIndex + 1: MHP1 row 1, MHP2 row 2,
                                // MLP2 row 3, MTM1 to MTM3 rows 4 to 6, MEXV row 7, Tps1 to Tps3
                                // rows 14 to 16, TC row 19 and TE row 20.
                                SettableRCList(MS_DGV, 1, mSIndex + 1);
                            }

                        }
                        catch (Exception ex)
                        {
                        }
                        //高压压力
                        try
                        {

                            copyMSEntity.MHP2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, Double.Parse(copyMSEntity.MHP2)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double hp2 = Double.Parse(copyMSEntity.MHP2);
                                if (PubMaths.PressureCompare(hp2, 0, 4.6))
                                    throw new Exception("压力超出范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 2, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        //低压压力
                        try
                        {
                            copyMSEntity.MLP2 = PubMethodUnit.PressureConversion(E_Pressure.eMPaG, Double.Parse(copyMSEntity.MLP2)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double lp2 = Double.Parse(copyMSEntity.MLP2);
                                if (PubMaths.PressureCompare(lp2, 0, 2))
                                    throw new Exception("压力超出范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 3, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        //冷凝平均
                        try
                        {
                            copyMSEntity.MTM1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copyMSEntity.MTM1)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double tm1 = Double.Parse(copyMSEntity.MTM1);
                                if (PubMaths.TemperatureCompare(tm1, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 4, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        //蒸发平均
                        try
                        {
                            copyMSEntity.MTM2 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copyMSEntity.MTM2)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double tm2 = Double.Parse(copyMSEntity.MTM2);
                                if (PubMaths.TemperatureCompare(tm2, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 5, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        //吐出配管1_平均
                        try
                        {
                            copyMSEntity.MTM3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copyMSEntity.MTM3)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double tm3 = Double.Parse(copyMSEntity.MTM3);
                                if (PubMaths.TemperatureCompare(tm3, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 6, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        try
                        {
                            double mEXV = Double.Parse(copyMSEntity.MEXV);
                            // MEXV is checked raw against 0 to 480 without any conversion, and an
                            // unparsable value is also marked.
                            if (PubMaths.NumberCompare(mEXV, 0, 480))
                                throw new Exception("MEXV超出范围");
                        }
                        catch (Exception ex)
                        {
                            SettableRCList(MS_DGV, 7, mSIndex + 1);
                        }
                        //饱和吝1温度_平均
                        try
                        {
                            copyMSEntity.Tps1 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copyMSEntity.Tps1)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double tps1 = Double.Parse(copyMSEntity.Tps1);
                                if (PubMaths.TemperatureCompare(tps1, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 14, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        //饱和吝2温度_2_平均
                        try
                        {
                            copyMSEntity.Tps2 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copyMSEntity.Tps2)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double tps2 = Double.Parse(copyMSEntity.Tps2);
                                if (PubMaths.TemperatureCompare(tps2, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 15, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        //饱和吸入温度_平均
                        try
                        {
                            copyMSEntity.Tps3 = PubMethodUnit.TemperatureConversion(PubParameterUnit.G_TemperatureType, Double.Parse(copyMSEntity.Tps3)).ToString();
                            //错误默认范围判断
                            try
                            {
                                double tps3 = Double.Parse(copyMSEntity.Tps3);
                                if (PubMaths.TemperatureCompare(tps3, -30, 120))
                                    throw new Exception("超出温度范围!");
                            }
                            catch (Exception ex)
                            {
                                SettableRCList(MS_DGV, 16, mSIndex + 1);
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        // MEXV is copied back from the source entity after the check.
                        copyMSEntity.MEXV = mSEntity.MEXV;
                        // Valve states become text: "0" is OFF, and anything else, including null,
                        // is ON.
                        copyMSEntity.MSVP = mSEntity.MSVP == "0" ? "OFF" : "ON";
                        // For MSVMC and MSVME, a null stays null instead of becoming ON.
                        copyMSEntity.MSVMC = mSEntity.MSVMC == "0" ? "OFF" : mSEntity.MSVMC == null ? null : "ON";
                        copyMSEntity.MSVME = mSEntity.MSVME == "0" ? "OFF" : mSEntity.MSVME == null ? null : "ON";

                        //计算 吸收热的关键过热度
                        copyMSEntity.DSH = PubMaths.GetACSH(outT71, outTC);
                        //计算 吸收热的降压后的关键过热度
                        copyMSEntity.ACSH = PubMaths.GetACSH(T6, outTE);
                        //计算 吸收热的关键过冷度
                        copyMSEntity.SSH = PubMaths.GetSSH(outT7, outTE, "1");
                        //计算 吸收热的实际排气的关键过热度
                        copyMSEntity.SJPQGRD = PubMaths.GetSJPQGRD(outT71, outT72, outT73, outTC, CF1, CF2, CF3);
                        // This uses the entry's converted MTM3 and Tps3, like MS_DYCGRD in
                        // GraphsBusiness.
                        copyMSEntity.MSDYCGRD = PubMaths.DYCGRD(copyMSEntity.MTM3, copyMSEntity.Tps3);

                        // TC and TE come from the header ODU and are checked with the same bounds
                        // as on the ODU grid: -30 to 70 and -50 to 35.
                        copyMSEntity.TC = outTC;
                        try
                        {
                            double tc = Double.Parse(copyMSEntity.TC);
                            if (PubMaths.TemperatureCompare(tc, -30, 70))
                                throw new Exception("超出温度范围!");
                        }
                        catch (Exception ex)
                        {
                            SettableRCList(MS_DGV, 19, mSIndex + 1);
                        }
                        copyMSEntity.TE = outTE;
                        try
                        {
                            double te = Double.Parse(copyMSEntity.TE);
                            if (PubMaths.TemperatureCompare(te, -50, 35))
                                throw new Exception("超出温度范围!");
                        }
                        catch (Exception ex)
                        {
                            SettableRCList(MS_DGV, 20, mSIndex + 1);
                        }
                        dsh = copyMSEntity.DSH;
                    }
                    copyMSEntityList.Add(copyMSEntity);
                }
                // With no MS entries, mSDT stays the empty table created at the start.
                if (msEntityList != null && msEntityList.Count > 0)
                {
                    mSDT = RowToColumns(ListToDataTable<CopyMSEntity>(copyMSEntityList), PubParameterUnit.G_ListDataMS_StrArray);
                }

            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("-----------列表图业务处理异常", ex);
                
                return null;
            }
            // These steps run after the try, so an exception inside SetDefaultValue reaches the
            // caller instead of producing null.
            if (linkSystem)
                dicList.Add("SYSTEM", systemDT);
            else
                dicList.Add("SYSTEM", SetDefaultValue(systemDT, 1, null));
            // Any disconnected unit makes its table go through SetDefaultValue, where the id picks
            // the rows to blank and the flag array picks the columns.
            if (dataHaveODU.ToList().IndexOf("False") >= 0)
            {
                dicList.Add("ODU", SetDefaultValue(outDoorDT, 2, dataHaveODU));
            }
            else
                dicList.Add("ODU", outDoorDT);
            if (dataHaveIDU.ToList().IndexOf("False") >= 0)
            {
                dicList.Add("IDU", SetDefaultValue(inDoorDT, 3, dataHaveIDU));
            }
            else
                dicList.Add("IDU", inDoorDT);
            if (dataHaveMS.ToList().IndexOf("False") >= 0)
            {
                dicList.Add("MS", SetDefaultValue(mSDT, 4, dataHaveMS));
            }
            else
                dicList.Add("MS", mSDT);
            return dicList;
        }
        /// <summary>
        /// Fills "--" placeholders into the columns of units without data in a transposed table.
        /// The id selects the layout: 1 system, 2 ODU, 3 IDU, 4 MS. strArrys holds the "True",
        /// "False" or null flag for each unit slot and is not read for id 1. The same table
        /// instance is returned.
        /// </summary>
        private static DataTable SetDefaultValue(DataTable dt, int id, string[] strArrys)
        {
            switch (id)
            {
                case 1: //SYSTEM
                    // For the system table, this makes sure a value column exists, then blanks
                    // column 1 from row 4 on. Rows 0 to 3 keep whatever they hold.
                    if (dt.Columns.Count < 2)
                        dt.Columns.Add("C" + 1);
                    for (int i = 4; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i][1] = "--";
                    }
                    break;
                case 2: //ODU
                    for (int i = 0; i < strArrys.Count(); i++)
                    {
                        if (strArrys[i] != null)
                        {
                            if (strArrys[i].Equals("False"))
                            {
                                // If the table has fewer columns than the non-null flags plus the
                                // label column, a column named "oC" + i is inserted at position i
                                // + 1 for this slot. Example: flags {True, False, null, null} need
                                // 3 columns, so a 2-column table gets "oC1" at position 2.
                                if (dt.Columns.Count < strArrys.Where(s => s != null).Count() + 1)
                                    dt.Columns.Add("oC" + i).SetOrdinal(i + 1);
                                for (int k = 1; k < dt.Rows.Count; k++)
                                {
                                    // ODU rows 0, 1 and 2 keep their values, and every later row
                                    // in the unit's column becomes "--".
                                    if (k != 1 && k != 2)
                                        dt.Rows[k][i + 1] = "--";
                                }
                            }
                        }
                    }
                    break;
                case 3: //IDU
                    for (int i = 0; i < strArrys.Count(); i++)
                    {
                        if (strArrys[i] != null)
                        {
                            if (strArrys[i].Equals("False"))
                            {
                                if (dt.Columns.Count < strArrys.Where(s => s != null).Count() + 1)
                                    dt.Columns.Add("oC" + i).SetOrdinal(i + 1);
                                // The IDU table keeps rows 0 to 2 and blanks every row from 3 on.
                                for (int k = 3; k < dt.Rows.Count; k++)
                                {
                                    dt.Rows[k][i + 1] = "--";
                                }
                            }
                        }
                    }
                    break;
                case 4: //MS
                    for (int i = 0; i < strArrys.Count(); i++)
                    {
                        if (strArrys[i] != null)
                        {
                            if (strArrys[i].Equals("False"))
                            {
                                if (dt.Columns.Count < strArrys.Where(s => s != null).Count() + 1)
                                    dt.Columns.Add("oC" + i).SetOrdinal(i + 1);
                                // The MS table keeps only row 0 and blanks every row from 1 on.
                                for (int k = 1; k < dt.Rows.Count; k++)
                                {
                                    dt.Rows[k][i + 1] = "--";
                                }
                            }
                        }
                    }
                    break;
            }
            return dt;
        }

        /// <summary>
        /// Styles one grid built from these tables and paints the recorded marks red. It must run
        /// after ListDataFrmService for the marks to be current, and only grids named with the four
        /// constants get marks and a saved width.
        /// </summary>
        public static void SetDGVCellFontColor(DataGridView dgv)
        {
            try
            {
                // Row 0 is styled as a header row: 9 pt and centered for the non-system grids, 12
                // pt and left-aligned for the system grid with column 1 centered. If the grid has
                // columns but no row 0, the indexer throws and the catch logs it.
                if (dgv.Name != SYSTEM_DGV)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        dgv.Rows[0].Cells[i].Style.ForeColor = Color.Black;
                        dgv.Rows[0].Cells[i].Style.Font = new Font("Segoe UI SemiBold", 9F);
                        dgv.Rows[0].Cells[i].Style.SelectionForeColor = Color.Black;
                    }
                    if (dgv.Rows.Count > 0)
                        dgv.Rows[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }


                else
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        dgv.Rows[0].Cells[i].Style.ForeColor = Color.Black;
                        dgv.Rows[0].Cells[i].Style.Font = new Font("Segoe UI SemiBold", 12F);
                        dgv.Rows[0].Cells[i].Style.SelectionForeColor = Color.Black;
                        dgv.Rows[0].Cells[i].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    if (dgv.Rows.Count > 0 && dgv.ColumnCount > 1)
                        dgv.Rows[0].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                if (dgv.Rows.Count > 0)
                {
                    // Column 0 gets a fixed width: the saved width from dgvColumnWidthArrays when
                    // it is positive (slot 0 system, 1 outdoor, 2 indoor, 3 MS), or 167 otherwise.
                    dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    switch (dgv.Name)
                    {
                        case MS_DGV:
                            if (PubParameterUnit.dgvColumnWidthArrays[3] > 0)
                            {
                                dgv.Columns[0].Width = PubParameterUnit.dgvColumnWidthArrays[3];
                            }
                            else
                            {
                                dgv.Columns[0].Width = 167;
                            }
                            break;
                        case OUTDOOR_DGV:
                            if (PubParameterUnit.dgvColumnWidthArrays[1] > 0)
                            {
                                dgv.Columns[0].Width = PubParameterUnit.dgvColumnWidthArrays[1];
                            }
                            else
                            {
                                dgv.Columns[0].Width = 167;
                            }
                            break;
                        case INDOOR_DGV:
                            if (PubParameterUnit.dgvColumnWidthArrays[2] > 0)
                            {
                                dgv.Columns[0].Width = PubParameterUnit.dgvColumnWidthArrays[2];
                            }
                            else
                            {
                                dgv.Columns[0].Width = 167;
                            }
                            break;

                        case SYSTEM_DGV:
                            if (PubParameterUnit.dgvColumnWidthArrays[0]> 0)
                            {
                                dgv.Columns[0].Width = PubParameterUnit.dgvColumnWidthArrays[0];
                            }
                            else
                            {
                                dgv.Columns[0].Width = 167;
                            }
                                break;
                    }
                }

                // Label column: light 12 pt, left-aligned, with every row 28 pixels high.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells[0].Style.ForeColor = Color.Black;
                    dgv.Rows[i].Cells[0].Style.Font = new Font("Segoe UI Light", 12F);
                    dgv.Rows[i].Cells[0].Style.SelectionForeColor = Color.Black;
                    dgv.Rows[i].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgv.Rows[i].Height = 28;
                }
                // Value cells from row 1 and column 1 on become semi-bold 12 pt and centered. This
                // runs before the red marks are applied, so the marks are not overwritten.
                for (int i = 1; i < dgv.Rows.Count; i++)
                {
                    for (int j = 1; j < dgv.Columns.Count; j++)
                    {
                        dgv.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                        dgv.Rows[i].Cells[j].Style.Font = new Font("Segoe UI SemiBold", 12F);
                        dgv.Rows[i].Cells[j].Style.SelectionForeColor = Color.Black;
                        dgv.Rows[i].Cells[j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                // Marks recorded for other grids are skipped. Row and Column index the grid
                // directly, so a mark outside the grid throws, and the catch logs it and leaves
                // the remaining marks unpainted.
                foreach (TableRC tableRC in tableRCList)
                {
                    if (tableRC.dgvName.Equals(dgv.Name))
                    {
                        if (dgv.Rows.Count > 0)
                        {
                            dgv.Rows[tableRC.Row].Cells[tableRC.Column].Style.ForeColor = Color.Red;
                            dgv.Rows[tableRC.Row].Cells[tableRC.Column].Style.SelectionForeColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("列表图字体设置异常:" + dgv.Name, ex);
            }
        }

        /// <summary>
        /// Builds a DataTable with one column per public property of T, typed by the property type,
        /// and one row per item in enumeration order.
        /// </summary>
        private static DataTable ListToDataTable<T>(IEnumerable<T> collection)
        {
            try
            {
                var props = typeof(T).GetProperties();
                var dt = new DataTable();
                dt.Columns.AddRange(props.Select(p => new DataColumn(p.Name, p.PropertyType)).ToArray());
                // An empty collection gives the column schema with no rows.
                if (collection.Count() > 0)
                {
                    for (int i = 0; i < collection.Count(); i++)
                    {
                        ArrayList tempList = new ArrayList();
                        foreach (PropertyInfo pi in props)
                        {
                            // Values are read by reflection in the same property order used for
                            // the columns, so each array lines up with the schema.
                            object obj = pi.GetValue(collection.ElementAt(i), null);
                            tempList.Add(obj);
                        }
                        object[] array = tempList.ToArray();
                        // LoadDataRow with true adds the row with its changes accepted. The table
                        // has no primary key, so every array becomes a new row.
                        dt.LoadDataRow(array, true);
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                // Any failure is logged and gives null; RowToColumns then also returns null for
                // it.
                CommonUnit.LogUnit.Logs.LogInfo("zhangsan-List转换成DataTable异常", ex);
                return null;
            }
        }

        /// <summary>
        /// Removes items by index one after another. Each removal shifts the later items, so
        /// indices must be given in descending order to refer to original positions. Example: 20
        /// names with {15, 14, 13, 12} lose original items 12 to 15, and 16 remain.
        /// </summary>
        public static String[] StrDel(String[] name, Int32[] num)
        {
            List<String> lstItems = name.ToList<String>();
            for (int i = 0; i < num.Count(); i++)
            {
                lstItems.RemoveAt(num[i]);
            }
            name = lstItems.ToArray();
            return name;
        }

        /// <summary>
        /// Swaps items pairwise, with num holding index pairs (a, b, c, d, ...); an odd trailing
        /// index is ignored. Example: {1, 4, 2, 3} swaps items 1 and 4, then 2 and 3.
        /// </summary>
        public static String[] StrChange(String[] name, Int32[] num)
        {
            List<String> lstItems = name.ToList<String>();
            String temp = "";
            for (int i = 0; i < num.Count() / 2; i++)
            {
                temp = lstItems[num[i * 2]];
                lstItems[num[i * 2]] = lstItems[num[i * 2 + 1]];
                lstItems[num[i * 2 + 1]] = temp;
            }
            name = lstItems.ToArray();
            return name;
        }

        /// <summary>
        /// 列表图类型
        /// </summary>
        /// <param name="types">system/odu/idu</param>
        /// <param name="Model">RHS/RB/XDL</param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static String[] ListDataNameStrArray(String types, String Model, String[] Name)
        {
            //用于移除最大大HP系统 T4 ->TC->TE
            int[] num = { 15, 14, 13, 12 };
            // Only the RHS system case changes the names, dropping entries 15, 14, 13 and 12
            // through StrDel. Every other model and type, unknown ones included, returns Name as
            // passed in.
            switch (Model)
            {
                case "RHS":
                    //无最大HP和最大HP室内机最大数量只在RHS
                    if (types.Equals("system"))
                    {
                        Name = StrDel(Name, num);
                        return Name;
                    }
                    else if (types.Equals("odu"))
                    {
                        return Name;
                    }
                    else if (types.Equals("idu"))
                    {
                        return Name;
                    }
                    break;
                case "RB":
                    if (types.Equals("system"))
                    {
                        return Name;
                    }
                    else if (types.Equals("odu"))
                    {
                        return Name;
                    }
                    else if (types.Equals("idu"))
                    {
                        return Name;
                    }
                    break;
                case "XDL":
                    if (types.Equals("system"))
                    {
                        return Name;
                    }
                    else if (types.Equals("odu"))
                    {
                        return Name;
                    }
                    else if (types.Equals("idu"))
                    {
                        return Name;
                    }
                    break;
            }

            return Name;
        }

        /// <summary>
        /// Transposes a table with one column per property: each source column becomes a row, and
        /// each source row becomes a column named C1 to Cn, with column 0 holding the label from
        /// itemnames. Example: 3 units with 40 properties give 4 columns and 40 rows.
        /// </summary>
        private static DataTable RowToColumns(DataTable dt, String[] itemnames)
        {
            try
            {
                DataTable table = new DataTable();
                table.Columns.Add("");
                for (int i = 1; i <= dt.Rows.Count; i++)
                {
                    table.Columns.Add("C" + i);
                }
                object[] values;
                String strItem = "";
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    values = new object[dt.Rows.Count + 1];
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // values[0] is reserved for the label, and source row j goes to position j
                        // + 1, matching the index + 1 columns used for marks.
                        values[j + 1] = dt.Rows[j][k];
                    }
                    //最后一项
                    strItem = "";
                    // Label rule: itemnames[k] when that entry exists. When itemnames has exactly
                    // k entries, the index throws and "----" is used; when it is shorter or null,
                    // the label stays empty.
                    if (itemnames != null && itemnames.Length >= k)
                    {
                        //数组越界
                        try
                        {
                            strItem = itemnames[k];
                        }
                        catch (Exception ex)
                        {
                            strItem = "----";
                        }
                    }
                    values[0] = strItem;
                    table.Rows.Add(values);
                }
                return table;
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("监视列表图----行数据转成列数据异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 行转成列
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="itemnames"></param>
        /// <param name="MSnum"></param>
        /// <returns></returns>
        private static DataTable RowToColumnsMS(DataTable dt, String[] itemnames, int MSnum)
        {
            // The label column is created outside the try. Then one column is added per source row
            // plus one more, named C0 to Cn.
            DataTable table = new DataTable();
            //行转列时必须要添加一列
            table.Columns.Add("");
            try
            {

                for (int i = 0; i <= dt.Rows.Count; i++)
                {
                    table.Columns.Add("C" + i);
                }
                // One buffer is reused for every row. Rows.Add copies its contents into the new
                // row, so later writes to the buffer do not change rows already added.
                object[] values = new object[dt.Rows.Count + 1];
                values[0] = "";
                // MSnum selects the header row: MS1 up to MS3 in the first positions and blanks
                // for the rest. Any other MSnum writes an all-blank header row.
                switch (MSnum)
                {
                    case 1:
                        values[1] = "MS1";//实际测量中MS1无对应数据
                        for (int i = 1; i < dt.Rows.Count; i++)
                        {
                            values[i + 1] = "";
                        }
                        table.Rows.Add(values);
                        // After the header row is added, fixed source rows from column 0 are
                        // written into the buffer. dt needs at least 34 rows and the buffer at
                        // least 26 slots here, or an indexer throws and the catch returns null.
                        values[1] = dt.Rows[0][0];
                        values[2] = dt.Rows[1][0];
                        values[3] = dt.Rows[3][0];
                        values[4] = dt.Rows[4][0];
                        values[5] = dt.Rows[8][0];
                        values[6] = dt.Rows[9][0];
                        values[7] = dt.Rows[19][0];
                        values[8] = dt.Rows[27][0];
                        values[9] = dt.Rows[28][0];
                        values[10] = dt.Rows[32][0];
                        values[11] = dt.Rows[33][0];
                        values[12] = dt.Rows[22][0];
                        values[13] = dt.Rows[23][0];
                        values[14] = dt.Rows[29][0];
                        values[15] = dt.Rows[2][0];
                        values[16] = dt.Rows[5][0];
                        values[17] = dt.Rows[6][0];
                        values[18] = dt.Rows[7][0];
                        values[19] = dt.Rows[18][0];
                        values[20] = dt.Rows[20][0];
                        values[21] = dt.Rows[21][0];
                        values[22] = "----";
                        values[23] = "----";
                        values[24] = "----";
                        values[25] = "----";
                        break;

                    case 2:
                        values[1] = "MS1";
                        values[2] = "MS2";
                        for (int i = 2; i < dt.Rows.Count; i++)
                        {
                            values[i + 1] = "";
                        }
                        table.Rows.Add(values);
                        values[1] = "----";
                        values[2] = "----";
                        values[3] = "----";
                        values[4] = "----";
                        values[5] = "----";
                        values[6] = "----";
                        values[7] = "----";
                        values[8] = "----";
                        values[9] = "----";
                        values[10] = "----";
                        values[11] = "----";
                        values[12] = "----";
                        values[13] = "----";
                        values[14] = "----";
                        values[15] = dt.Rows[2][0];
                        values[16] = dt.Rows[5][0];
                        values[17] = dt.Rows[6][0];
                        values[18] = dt.Rows[7][0];
                        values[19] = dt.Rows[18][0];
                        values[20] = dt.Rows[20][0];
                        values[21] = dt.Rows[21][0];
                        values[22] = dt.Rows[25][0];
                        values[23] = dt.Rows[30][0];
                        values[24] = "----";
                        values[25] = "----";
                        break;

                    case 3:
                        values[1] = "MS1";
                        values[2] = "MS2";
                        values[3] = "MS3";
                        for (int i = 3; i < dt.Rows.Count; i++)
                        {
                            values[i + 1] = "";
                        }
                        table.Rows.Add(values);
                        //前14条均为----
                        for (int i = 1; i <= 14; i++)
                        {
                            values[1] = "----";
                            values[2] = "----";
                            values[3] = "----";
                            values[4] = "----";
                            values[5] = "----";
                            values[6] = "----";
                            values[7] = "----";
                            values[8] = "----";
                            values[9] = "----";
                            values[10] = "----";
                            values[11] = "----";
                            values[12] = "----";
                            values[13] = "----";
                            values[14] = "----";
                        }
                        values[15] = dt.Rows[2][0];
                        values[16] = dt.Rows[5][0];
                        values[17] = dt.Rows[6][0];
                        values[18] = dt.Rows[7][0];
                        values[19] = dt.Rows[18][0];
                        values[20] = dt.Rows[20][0];
                        values[21] = dt.Rows[21][0];
                        values[22] = "----";
                        values[23] = "----";
                        values[24] = dt.Rows[26][0];
                        values[25] = dt.Rows[31][0];
                        break;

                    default:
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            values[i + 1] = "";
                        }
                        table.Rows.Add(values);
                        break;
                }
                // The body is built as in RowToColumns: each source column becomes a row, with its
                // values starting at position 1.
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        values[i + 1] = dt.Rows[i][j];
                    }
                    string strItem = "";
                    // Same label rule as RowToColumns: "----" when itemnames has exactly j
                    // entries, and empty when it is shorter or null.
                    if (itemnames != null && itemnames.Length >= j)
                    {
                        //数组越界
                        try
                        {
                            strItem = itemnames[j];
                        }
                        catch (Exception ex)
                        {
                            strItem = "----";
                        }
                    }
                    values[0] = strItem;
                    table.Rows.Add(values);
                }
                return table;
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("lisi-MS行数据转成列数据异常", ex);
                return null;
            }
        }



        #region
        /// <summary>
        /// 映射实体转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static T1 CopyEntityObject<T, T1>(T obj)
        {
            try
            {
                // AutoMapper's static DynamicMap returns a new T1 with the same-named members of
                // obj mapped across, so assigning properties on the result leaves obj's own
                // properties unchanged.
                T1 t1 = Mapper.DynamicMap<T, T1>(obj);
                return t1;
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown as a plain Exception, which each caller's catch
                // block then handles.
                CommonUnit.LogUnit.Logs.LogInfo("zhangsan-Copy实体异常", ex);
                throw new Exception("zhangsan-Copy实体异常");
            }
        }
        #endregion

    }
}
