/*
 * Finds the next history frame that meets a condition the user builds, and also handles the
 * history window's frame scroll bar, hotkeys, window buttons and exit. subHistorySearch reads the
 * selected row of PubParameterUnit.G_SearchHis_TablePara and validates the inputs through
 * funCheckHistorySearchCondition. It converts the typed value with funGetUnitToDB, runs a SELECT
 * DISTINCT FrameNo query and keeps the rows in dtFrameNo. Later calls reuse those rows until the
 * search text changes and sets boolSearchUpdate, and the chosen frame is handed back in
 * delegateFN. The scroll bar writes PubParameterUnit.Cur_FrameNo and refreshes each child view
 * whose play flag is set, while KeyDown maps Alt shortcuts onto buttons and child views.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;

using Model;
using Model.Enum;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using DAL;
using UI.Properties;
using UI.HistoryFolder;
using LogUnit = CommonUnit.LogUnit;
namespace UI
{
    public partial class MainFrmHis : Form
    {
        #region 历史搜索
        /// <summary>
        /// Sets delegateFN to the first frame number above PubParameterUnit.Cur_FrameNo that
        /// matches the search. It rebuilds and runs the query only when boolSearchUpdate is set;
        /// otherwise it steps forward through the cached dtFrameNo. Any failure leaves delegateFN
        /// at the current frame, so the caller never moves on an error.
        /// </summary>
        private void subHistorySearch()
        {
            try
            {
                // Default result. It stays unchanged whenever validation fails, nothing matches or
                // an exception is caught.
                delegateFN = PubParameterUnit.Cur_FrameNo;
                // The query only runs after the search text has changed. A repeated search with
                // the same text skips straight to stepping through the cached frame numbers.
                if (boolSearchUpdate)
                {
                    // The old result is dropped first, so a failed rebuild leaves no stale frame
                    // list for the stepping code below.
                    dtFrameNo = null;
                    int i = -1;
                    // With no item selected the method returns before clearing the flag, so the
                    // next call tries the rebuild again.
                    if (intSelectionNo < 0) return;
                    boolSearchUpdate = false;
                    if (funCheckHistorySearchCondition())
                    {
                        DataTable dt;
                        try
                        {
                            // Column 3 of the selected parameter row names the table group. An
                            // unknown value leaves strTableName empty, and only the default branch
                            // below reads it.
                            string strTable = PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][3].ToString();
                            string strTableName = "";
                            switch (strTable.ToUpper())
                            {
                                case "SYSTEM": strTableName = "RefrigerantSystem_Table"; break;
                                case "MS": strTableName = "MS_Table"; break;
                                case "ODU": strTableName = "ODU_Table"; break;
                                case "IDU": strTableName = "IDU_Table"; break;
                                default: break;
                            }

                            // Column 1 holds the item name. The named cases below compute derived
                            // values across columns. Any other name is used directly as a column
                            // of strTableName.
                            string itemName = PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][1].ToString();
                            string sqlWhere = "";

                            switch (itemName)
                            {
                                // The larger of T71 and T72 minus Tc is compared with the user's
                                // value. Example: T71=80, T72=75, Tc=45 gives 80-45=35, so the
                                // condition ">" with a value of 30 matches that frame. Each
                                // derived case first excludes rows where any operand is null or
                                // empty text, and only then casts.
                                case "DSH": //(ODU_Table.T71,ODU_Table.T72)高-(ODU_Table.Tc)冷 ( 过热度 )
                                    // "CT" converts a temperature difference, so no 32-degree
                                    // offset is applied (see funGetUnitToDB).
                                    double valueConvDSH = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    sqlWhere = "select DISTINCT FrameNo "
                                               + "  from ODU_Table "
                                               + " where T71 is not null and T71 <> '' and T72 is not null and T72 <> '' and Tc is not null and Tc <> '' "
                                               + "      and ((case "
                                               + "          when CAST(T71 as int) > CAST(T72 as int) "
                                               + "         then CAST(T71 as int) "
                                               + "          else CAST(T72 as int) "
                                               + "          end) - CAST(Tc as int)) " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvDSH + "";
                                    break;
                                // T2b minus the smaller of T2a and (T1 - constant). Example in
                                // Celsius: T2b=20, T2a=12, T1=15, constant 6 gives min(12, 9)=9,
                                // so the value is 20-9=11.
                                case "ZLSSJGRD"://(IDU_Table.T2b)室内盘管气象温度-MIN((IDU_Table.T2a),(IDU_Table.T1)室内送风-(64))=制冷实时进管热度
                                    double valueConvZLSSJGRD = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    // The constant goes through "CT64", which scales by 1.8 for
                                    // the non-Celsius display and ignores CUnit. That gives 6 or
                                    // 10.8.
                                    double const64ZLSSJGRD = funGetUnitToDB("6", "CT64");
                                    sqlWhere = "select DISTINCT FrameNo "
                                               + "  from IDU_Table "
                                               + " where T1 is not null and T1 <> '' and T2b is not null and T2b <> '' and T2a is not null and T2a <> '' "
                                               + "      and (CAST(T2b as int) - "
                                               + "       (case "
                                               + "          when CAST(T2a as int) > (CAST(T1 as int) - " + const64ZLSSJGRD + ") "
                                               + "         then (CAST(T1 as int) - " + const64ZLSSJGRD + ")  "
                                               + "          else CAST(T2a as int) "
                                               + "          end) ) " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvZLSSJGRD + "";
                                    break;
                                // Joins indoor and outdoor rows of the same frame. It takes the
                                // larger of (T1 + constant) and (Tc - GZWD4), then subtracts T2a.
                                // Frames that lack a row in either table drop out because of the
                                // inner join.
                                case "ZRSSJGLD"://MAX((IDU_Table.T1)室内送风+(64),(ODU_Table.Tc)冷凝温度-(GZWD))-(IDU_Table.T2a)室内盘管汽液分离器前温度=制热实时进管热度
                                    double valueConvZRSSJGLD = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    double const64ZRSSJGLD = funGetUnitToDB("6", "CT64");
                                    // Both offsets come from fixed text through "CT64", so they
                                    // follow the display temperature type just like the user's
                                    // value.
                                    double GZWD4 = funGetUnitToDB("4", "CT64");
                                    sqlWhere = "select DISTINCT a.FrameNo "
                                               + "  from IDU_Table as a "
                                               + " join ODU_Table as b on a.FrameNo = b.FrameNo"
                                               + " where a.T1 is not null and a.T1 <> '' and b.Tc is not null and b.Tc <> '' and a.T2a is not null and a.T2a <> '' "
                                               + "      and ((case "
                                               + "          when (CAST(a.T1 as int) + " + const64ZRSSJGLD + ") > (CAST(b.Tc as int) - " + GZWD4 + ") "
                                               + "         then (CAST(a.T1 as int) + " + const64ZRSSJGLD + ") "
                                               + "          else (CAST(b.Tc as int) - " + GZWD4 + ") "
                                               + "          end) - CAST(a.T2a as int)) " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvZRSSJGLD + "";
                                    break;
                                // A ratio: (bigger term - T2a) / (bigger term - T1), where the
                                // bigger term is the larger of T1+constant and Tc-GZWD3. The "<>
                                // 0" clause excludes a zero divisor. "1.0 *" forces non-integer
                                // division. Example: bigger term 40, T2a=30, T1=20 gives
                                // 10/20=0.5.
                                case "ZRSJYXS"://((((t1+64)与（冷凝-29）的大的哪个)-T2a)/(((t1+64)与（冷凝-29)的大的哪个)-T1 )
                                    // "N" falls to the default branch of funGetUnitToDB, so the
                                    // ratio threshold is parsed as typed, with no unit change.
                                    double valueConvZRSJYXS = funGetUnitToDB(MainFrmHisSearchrange.Text, "N");
                                    double const64ZRSJYXS = funGetUnitToDB("6", "CT64");
                                    double GZWD3 = funGetUnitToDB("4", "CT64");
                                    sqlWhere = "select DISTINCT a.FrameNo "
                                               + "  from IDU_Table as a "
                                               + " join ODU_Table as b on a.FrameNo = b.FrameNo"
                                               + " where a.T1 is not null and a.T1 <> '' and b.Tc is not null and b.Tc <> '' and a.T2a is not null and a.T2a <> '' "
                                               + "      and ((case "
                                               + "          when (CAST(a.T1 as int) + " + const64ZRSJYXS + ") > (CAST(b.Tc as int) - " + GZWD3 + ") "
                                               + "         then (CAST(a.T1 as int) + " + const64ZRSJYXS + ") "
                                               + "          else (CAST(b.Tc as int) - " + GZWD3 + ") "
                                               + "          end) - CAST(a.T1 as int)) <> 0  "
                                               + " and 1.0 * ((case "
                                               + "          when (CAST(a.T1 as int) + " + const64ZRSJYXS + ") > (CAST(b.Tc as int) - " + GZWD3 + ") "
                                               + "         then (CAST(a.T1 as int) + " + const64ZRSJYXS + ") "
                                               + "          else (CAST(b.Tc as int) - " + GZWD3 + ") "
                                               + "          end) - CAST(a.T2a as int)) / ((case "
                                               + "          when (CAST(a.T1 as int) + " + const64ZRSJYXS + ") > (CAST(b.Tc as int) - " + GZWD3 + ") "
                                               + "         then (CAST(a.T1 as int) + " + const64ZRSJYXS + ") "
                                               + "          else (CAST(b.Tc as int) - " + GZWD3 + ") "
                                               + "          end) - CAST(a.T1 as int))" + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvZRSJYXS + "";
                                    break;
                                // T6 minus Te for each outdoor row. Example: T6=10, Te=4 gives 6.
                                case "ACSH"://(ODU_Table.T6)吸气-(ODU_Table.Te)蒸发=吸气（实时饱和温度）
                                    double valueConvACSH = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    sqlWhere = "select DISTINCT FrameNo "
                                               + "  from ODU_Table "
                                               + " where T6 is not null and T6 <> '' and Te is not null and Te <> '' "
                                               + "      and (CAST(T6 as int) -CAST(Te as int)) " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvACSH + "";
                                    break;
                                // The same max(T71, T72) expression as DSH, but minus Te instead
                                // of Tc.
                                case "SSH"://MAX((ODU_Table.T71)排气1-(ODU_Table.Te)蒸发),(ODU_Table.T72)排气2-(ODU_Table.Te)蒸发 }获取最大那个数值实时饱和吸气温度
                                    double valueConvSSH = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    sqlWhere = "select DISTINCT FrameNo "
                                              + "  from ODU_Table "
                                              + " where T71 is not null and T71 <> '' and T72 is not null and T72 <> '' and Te is not null and Te <> '' "
                                              + "      and ((case "
                                              + "          when CAST(T71 as int) > CAST(T72 as int) "
                                              + "         then CAST(T71 as int) "
                                              + "          else CAST(T72 as int) "
                                              + "          end) - CAST(Te as int)) " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvSSH + "";
                                    break;
                                // The CASE picks the smaller of T71 and T72 here, not the larger.
                                // Example: T71=80, T72=75, Tc=45 gives 75-45=30.
                                case "SJPQGRD":// {MIN((ODU_Table.T71)排气1,(ODU_Table.T72)排气2)}-(ODU_Table.Tc) 冷凝温度=实时排气过热度
                                    double valueConvSJPQGRD = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    sqlWhere = "select DISTINCT FrameNo "
                                               + "  from ODU_Table "
                                               + " where T71 is not null and T71 <> '' and T72 is not null and T72 <> '' and Tc is not null and Tc <> '' "
                                               + "      and ((case "
                                               + "          when CAST(T71 as int) > CAST(T72 as int) "
                                               + "         then CAST(T72 as int) "
                                               + "          else CAST(T71 as int) "
                                               + "          end) - CAST(Tc as int)) " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvSJPQGRD + "";
                                    break;
                                // 0.4 × (Tps1 - Tps3) + (T6 - Te) + constant, joining outdoor and
                                // MS rows of the same frame. Example with constant 7: Tps1=30,
                                // Tps3=10, T6=10, Te=4 gives 8+6+7=21.
                                case "MBPQGRD":// ( {[0.4*((MS_Table.Tps1)高压压力-(MS_Table.Tps3)低压压力)]+((ODU_Table.T6)吸气-(ODU_Table.Te)蒸发)+（64) } )实时排气过热度
                                    double valueConvMBPQGRD = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    // The constant here is built from "7", unlike the "6" and "4"
                                    // used by the indoor cases.
                                    double const64MBPQGRD = funGetUnitToDB("7", "CT64");
                                    sqlWhere = "select DISTINCT a.FrameNo "
                                               + "  from ODU_Table a "
                                               + " join MS_Table as b on a.FrameNo = b.FrameNo"
                                               + " where b.Tps1 is not null and b.Tps1 <> '' and b.Tps3 is not null and b.Tps3 <> '' and a.T6 is not null and a.T6 <> '' and a.Te is not null and a.Te <> '' "
                                               + "      and (0.4 * (CAST(b.Tps1 as int) - CAST(b.Tps3 as int)) + (CAST(a.T6 as int) -CAST(a.Te as int)) + " + const64MBPQGRD + ") " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvMBPQGRD + "";
                                    break;
                                // MTM3 minus Tps3 within MS_Table alone, so no join is needed.
                                case "MS_DYCGRD":// （MS_Table.MTM3)电源温度-(MS_Table.Tps3)低压压力）
                                    double valueConvDYCGRD = funGetUnitToDB(MainFrmHisSearchrange.Text, "CT");
                                    sqlWhere = "select DISTINCT FrameNo "
                                               + "  from MS_Table "
                                               + " where MTM3 is not null and MTM3 <> '' and Tps3 is not null and Tps3 <> ''  "
                                               + "      and (CAST(MTM3 as int) - CAST(Tps3 as int)) " + ((ComboBoxW)MainFrmHisCondition).Text + " " + valueConvDYCGRD + "";
                                    break;
                                // Column 2 of the parameter row decides how the value is compared.
                                // "W" compares text, "Type" maps a name to a code, "Ton" maps to a
                                // range, and anything else is a numeric unit type for
                                // funGetUnitToDB.
                                default:
                                    if (PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][2].ToString() == "W")
                                    {
                                        // Text comparison. The value is upper-cased and single
                                        // quotes are doubled so it forms one SQL string literal.
                                        // funCheckHistorySearchCondition only lets "=" through for
                                        // this type.
                                        sqlWhere = "select DISTINCT FrameNo "
                                                + "  from " + strTableName + " "
                                                + " where  " + itemName + " is not null and " + itemName + " <> ''  "
                                                + "    and " + itemName + " " + ((ComboBoxW)MainFrmHisCondition).Text + " '" + MainFrmHisSearchrange.Text.ToUpper().Replace("'", "''") + "' ";
                                    }
                                    else if (PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][2].ToString() == "Type")
                                    {
                                        // Looks for the first entry of dicOutRunModel whose text
                                        // contains the trimmed input and uses its key as the code.
                                        // If no entry matches, -1 is compared instead.
                                        int outModel = -1;
                                        foreach (DictionaryEntry myItem in dicOutRunModel)
                                        {
                                            if (myItem.Value.ToString().Contains(MainFrmHisSearchrange.Text.Trim()))
                                            {
                                                outModel = Convert.ToInt32(myItem.Key);
                                                break;
                                            }
                                        }
                                        sqlWhere = "select DISTINCT FrameNo "
                                                + "  from " + strTableName + " "
                                                + " where  " + itemName + " is not null and " + itemName + " <> ''  "
                                                + "    and " + itemName + " " + ((ComboBoxW)MainFrmHisCondition).Text + " " + outModel + " ";
                                    }
                                    else if (PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][2].ToString() == "Ton")
                                    {
                                        // Converts the typed integer to a list of values through
                                        // clsHPToTon and compares against its bounds. Non-integer
                                        // text or an empty list throws, and the inner catch logs
                                        // the error and leaves dtFrameNo null.
                                        List<int> listTon = clsHPToTon.funGetHPByTon(Convert.ToInt32(MainFrmHisSearchrange.Text));
                                        if (MainFrmHisCondition1.Trim() == "=")
                                        {
                                            // "=" becomes an inclusive range. Example: a list {8,
                                            // 10, 12} gives CAST(...) >= 8 and <= 12.
                                            sqlWhere = "select DISTINCT FrameNo "
                                                    + "  from " + strTableName + " "
                                                    + " where  " + itemName + " is not null and " + itemName + " <> ''  "
                                                    + "    and CAST(" + itemName + " as int) >= " + listTon.Min() + " and CAST(" + itemName + " as int)<= " + listTon.Max() + "";
                                        }
                                        else if (MainFrmHisCondition1.Trim() == "<")
                                        {
                                            // "<" compares against the list's maximum, so with {8,
                                            // 10, 12} any stored value below 12 matches.
                                            sqlWhere = "select DISTINCT FrameNo "
                                                    + "  from " + strTableName + " "
                                                    + " where  " + itemName + " is not null and " + itemName + " <> ''  "
                                                    + "    and CAST(" + itemName + " as int) < " + listTon.Max() + "";
                                        }
                                        else if (MainFrmHisCondition1.Trim() == ">")
                                        {
                                            // ">" compares against the list's minimum, so with {8,
                                            // 10, 12} any stored value above 8 matches.
                                            sqlWhere = "select DISTINCT FrameNo "
                                                    + "  from " + strTableName + " "
                                                    + " where  " + itemName + " is not null and " + itemName + " <> ''  "
                                                    + "    and CAST(" + itemName + " as int) > " + listTon.Min() + "";
                                        }

                                    }
                                    else
                                    {
                                        // Numeric items convert the typed value with column 2 as
                                        // the unit type and compare the cast column using the
                                        // validated operator string. The derived cases above use
                                        // the combo box text instead.
                                        double valueConv = funGetUnitToDB(MainFrmHisSearchrange.Text, PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][2].ToString());
                                        sqlWhere = "select DISTINCT FrameNo "
                                                    + "  from " + strTableName + " "
                                                    + " where  " + itemName + " is not null and " + itemName + " <> ''  "
                                                    + "    and CAST(" + itemName + " as double) " + MainFrmHisCondition1 + " " + valueConv + "";
                                    }
                                    break;
                            }

                            // Every branch selects DISTINCT FrameNo, so the cached table holds one
                            // row per matching frame.
                            dtFrameNo = DBMethod.QueryRec(sqlWhere);

                            if (dtFrameNo != null)
                            {
                                // DBrecNum records how many frames matched, including zero.
                                DBrecNum = dtFrameNo.Rows.Count;
                                if (dtFrameNo.Rows.Count > 0)
                                {
                                    i = dtFrameNo.Rows.Count;
                                }
                                else
                                {
                                    // No matching frames. The message is shown, and the return
                                    // skips the stepping code, so delegateFN stays at the current
                                    // frame.
                                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5001");
                                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText);
                                    i = -1;
                                    return;
                                }
                            }
                            else
                            {
                                // A null result is handled the same way as an empty one.
                                string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5001");
                                PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText);
                                i = -1;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in building or running the query is logged. dtFrameNo
                            // stays null, so the stepping block below does nothing.
                            LogUnit.Logs.LogInfo("查询数据出错！", ex);
                            i = -1;
                        }
                        finally
                        {

                        }
                    }
                }
                // Also reached without a rebuild, when the cached list from an earlier search is
                // stepped through again.
                if (dtFrameNo != null)
                {
                    // Filters the cached frames above the current one and sorts them ascending, so
                    // element 0 is the next match. Example: cached {5, 12, 40} with current frame
                    // 12 yields 40. With current frame 40 nothing is left, and there is no wrap
                    // back to 5.
                    DataRow[] drr = dtFrameNo.Select("FrameNo > " + PubParameterUnit.Cur_FrameNo, "FrameNo");
                    if (drr.Count() > 0)
                    {
                        // The unboxing cast needs the FrameNo column to hold Int32 values.
                        // Anything else throws, and the outer catch falls back to the current
                        // frame.
                        delegateFN = (int)drr[0]["FrameNo"];
                    }
                    else
                    {
                        // The end of the list was passed. The message is shown and delegateFN
                        // keeps the current frame.
                        string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5001");                       
                        PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText);
                    }
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                // Logs the error and resets the result, so the caller stays on the current frame.
                LogUnit.Logs.LogInfo("历史搜索出错！", ex);
                delegateFN = PubParameterUnit.Cur_FrameNo;
            }
        }
        
        /// <summary>
        /// Runs the checks in order and stops at the first failure. Each failure shows its own
        /// language message, owned by this form, and returns false. Column 2 of the selected
        /// parameter row changes which operators and values are accepted. An exception, such as a
        /// bad intSelectionNo index, is logged and counts as failure.
        /// </summary>
        private bool funCheckHistorySearchCondition()
        {
            try
            {            
                // Null and empty are both rejected before IndexOf is called, so IndexOf never sees
                // null.
                if (MainFrmHisDataSelction1 == null || MainFrmHisDataSelction1.Equals(""))
                {
                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5004");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText, this);                  
                    return false;
                }
                // A data selection is only valid if it contains a '/'.
                if (MainFrmHisDataSelction1.IndexOf("/") < 0)
                {
                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5005");                   
                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText,this);
                    return false;
                }
                if (MainFrmHisCondition1 == null || MainFrmHisCondition1.Equals(""))
                {
                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5006");                    
                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText, this);
                    return false;
                }
                // Only the three single-character operators pass, which is what every branch in
                // subHistorySearch relies on.
                if (MainFrmHisCondition1 != ">" && MainFrmHisCondition1 != "<" && MainFrmHisCondition1 != "=")
                {
                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5007");                 
                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText, this);
                    return false;
                }
                // Text items ("W") can only be compared for equality.
                if (PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][2].ToString() == "W" && MainFrmHisCondition1 != "=")
                {
                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5007");
                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText, this);
                    return false;
                }
                double valueDouble = 0;
                // "W" and "Type" items may hold any text. Every other type, "Ton" included, must
                // parse as a double here.
                if (MainFrmHisSearchrange1 == null || MainFrmHisSearchrange1.Equals(""))
                {
                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5008");                    
                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText,this);
                    return false;
                }
                else if (PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][2].ToString() != "W" && PubParameterUnit.G_SearchHis_TablePara.Rows[intSelectionNo][2].ToString() != "Type" && !double.TryParse(MainFrmHisSearchrange1, out valueDouble))
                {
                    string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5009");                   
                    PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText, this);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any unexpected error blocks the search instead of letting it run with unchecked
                // input.
                LogUnit.Logs.LogInfo("历史搜索判断参数出错！", ex);
                return false;
            }
        }

        /// <summary>
        /// Converts a typed value into the units used by the stored data, based on strType,
        /// PubParameterUnit.G_SystemConfig.CUnit and the display temperature type. Unknown types
        /// are parsed without change. A parse failure shows a message and returns 0, so the query
        /// then compares against 0.
        /// </summary>
        private double funGetUnitToDB(string strValue, string strType)
        {
            try
            {
                double valueConv = 0;
                switch (strType)
                {
                    case "T":
                        // CUnit is parsed on every call. Non-numeric config text throws and lands
                        // in the catch below, which returns 0.
                        if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == 0)
                        {
                            if (PubParameterUnit.G_TemperatureType == E_Temperature.摄氏)
                            {
                                valueConv = double.Parse(strValue);
                            }
                            else
                            {
                                // Celsius to Fahrenheit with the 32 offset. Example: 25 gives 32 +
                                // 45 = 77.
                                valueConv = (32 + double.Parse(strValue) * 1.8);
                            }
                        }
                        else
                        {
                            if (PubParameterUnit.G_TemperatureType == E_Temperature.摄氏)
                            {
                                // The reverse: 77 gives (77 - 32) / 1.8 = 25.
                                valueConv = (double.Parse(strValue) - 32) / 1.8;
                            }
                            else
                            {
                                valueConv = double.Parse(strValue);
                            }                           
                        }  
                        break;
                    case "P":
                        if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == 0)
                        {
                            valueConv = double.Parse(strValue);
                        }
                        else
                        {
                            // Divides by 145 when CUnit is non-zero. Example: 290 gives 2.
                            valueConv = double.Parse(strValue) / 145;
                        }
                        break;
                    // Like "T", but it scales by 1.8 with no 32 offset, which fits a temperature
                    // difference. Example: a 10-degree difference becomes 18, and 18 becomes 10
                    // the other way.
                    case "CT":
                        if (int.Parse(PubParameterUnit.G_SystemConfig.CUnit) == 0)
                        {
                            if (PubParameterUnit.G_TemperatureType == E_Temperature.摄氏)
                            {
                                valueConv = double.Parse(strValue);
                            }
                            else
                            {
                                valueConv = double.Parse(strValue) * 1.8;
                            }
                        }
                        else
                        {
                            if (PubParameterUnit.G_TemperatureType == E_Temperature.摄氏)
                            {
                                valueConv = (double.Parse(strValue) / 1.8);
                            }
                            else
                            {
                                valueConv = double.Parse(strValue);
                            }                           
                        }  
                        break;
                    // Depends only on the display temperature type, never on CUnit. It is used for
                    // the fixed offsets in the derived search formulas.
                    case "CT64":
                        if (PubParameterUnit.G_TemperatureType == E_Temperature.摄氏)
                        {
                            valueConv = double.Parse(strValue);
                        }
                        else
                        {
                            valueConv = double.Parse(strValue) * 1.8;
                        }
                        break;
                    // "Ton" and unknown types, such as "N", take the typed value as it is.
                    case "Ton":
                        valueConv = double.Parse(strValue);
                        break;
                    default:
                        valueConv = double.Parse(strValue);
                        break;
                }

                return valueConv;
            }
            catch (Exception)
            {
                // Also reached for empty or non-numeric text. The returned 0 is still used by the
                // caller.
                string MainFrmHismsgText = LanguageUnit.GetLanguageErrorMessage("5010");               
                PubMethodUnit.ShowMessageBox(E_MessageBox.对话框1, MainFrmHismsgText,this);
                return 0;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Editing the search text marks the cached frame list stale, so the next search rebuilds
        /// and re-runs the query.
        /// </summary>
        private void MainFrmHisSearchrange_TextChanged(object sender, EventArgs e)
        {
            boolSearchUpdate = true;
        }
        #endregion

        #region 关闭系统
        /// <summary>
        /// Asks for confirmation in a three-text dialog. Only OK ends the program; Cancel or any
        /// other result leaves everything as it is.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        { 
            string msgText1 = LanguageUnit.GetLanguageErrorMessage("111");
            string msgText2 = LanguageUnit.GetLanguageErrorMessage("112");
            string msgText3 = LanguageUnit.GetLanguageErrorMessage("113");
            SelectMsgBox selectMsgBox = new SelectMsgBox(E_MessageBox.对话框3, msgText1, msgText2, msgText3);
            selectMsgBox.ShowDialog();
            if (selectMsgBox.DialogResult == DialogResult.OK)
            {
                // The graphs form is told that the main window is closing before it is closed, so
                // that it can act on the flag while closing.
                if (GraphsFrm != null)
                {
                    GraphsFrm.subSetMainCloseFlag(true);
                    GraphsFrm.Close();                    
                }
                // Ends the whole process with exit code 0 instead of closing this form, so any
                // other open windows go with it.
                Environment.Exit(0);
            }
            else if (selectMsgBox.DialogResult == DialogResult.Cancel)
            { 
            }            
        }
        #endregion

        #region
        /// <summary>
        /// Menu items added with empty text are hidden, so they take no space in the menu strip.
        /// </summary>
        private void menuStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (e.Item.Text.Length == 0)
            {
                e.Item.Visible = false;
            }
        }
        #endregion

        #region
        /// <summary>
        /// The scroll bar is only usable while IsButtonUSE is set. Otherwise it is snapped back to
        /// 1. The flag set below is raised either way.
        /// </summary>
        private void hScrollBar1_Scroll_1(object sender, ScrollEventArgs e)
        {
            if (IsButtonUSE == false)
                hScrollBar1.Value = 1;
            PubParameterUnit.H_GrphChtScroll = true;
        }

        /// <summary>
        /// Moves to the frame under the scroll bar, then refreshes the current-frame data and each
        /// child view whose play flag is set.
        /// </summary>
        private void hScrollBar1_ValueChanged_1(object sender, EventArgs e)
        {
            // Ignores changes while navigation is disabled, including the reset to 1 done by the
            // Scroll handler.
            if (IsButtonUSE == false)
                return;
            // The scroll bar value is an offset from H_ScroBar_DiffValue. Example: value 10 with
            // offset 1000 selects frame 1010.
            PubParameterUnit.Cur_FrameNo = hScrollBar1.Value + PubParameterUnit.H_ScroBar_DiffValue;
            // The frame data is queried before the views refresh, so each RefreshData call sees
            // the new frame.
            clsHistory.InsertQuery(PubParameterUnit.Cur_FrameNo);
            if (PubParameterUnit.H_isSysStaChartPlay)
            {
                systemStatusFrm.RefreshData();
            }
            if (PubParameterUnit.H_isRefSysChartPlay)
            {
                refriSystemFrm.RefreshData();
            }
            if (PubParameterUnit.H_isListChartPlay)
            {
                ListDataFrm.RefreshData();
            }
            if (PubParameterUnit.H_isGraphsChartPlay)
            {
                GraphsFrm.RefreshData();
            }
            if (PubParameterUnit.H_isRefCycChartPlay)
            {
                refriCycleFrm.RefreshData();
            }
            ShowDateTime();
            // The timer is started once, on the first scroll that finds it stopped. isTimer keeps
            // later scrolls from starting it again.
            if (isTimer == false)
            {
                if (timer1.Enabled == false)
                {
                    timer1.Start();
                    isTimer = true;
                }
            }
        }
        #endregion

        private void panel12_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A new settings form is opened without blocking on every call, with flag 2 and the
        /// history marker set before Show. Alt+A calls this with null arguments, which it never
        /// reads.
        /// </summary>
        private void Advanced_SettingBT_Click(object sender, EventArgs e)
        {
            frmConfigFrm frmConfig = new frmConfigFrm();
            frmConfig.flag = 2;
            frmConfig.boolFromHistory = true;
            frmConfig.Show();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Switches between a borderless, topmost window that covers the primary screen's full
        /// bounds and a normal window. On restore, the maximum size is capped at the working area,
        /// so a later maximize leaves the taskbar visible.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            }
            else
            {             
                // The border is removed before maximizing, so the maximized window fills the
                // screen bounds with no frame.
                this.FormBorderStyle = FormBorderStyle.None;
                this.TopMost = true;
                this.Width = Screen.PrimaryScreen.Bounds.Width;
                this.Height = Screen.PrimaryScreen.Bounds.Height;
                this.WindowState = FormWindowState.Maximized;
            }
        }

        #region 热键
        /// <summary>
        /// Walks the control tree of controls and fires the hotkey of the active chart
        /// (G_strChartActive "A" or "B"). With AB true it fires only once both panel1 and panel2
        /// have been seen visible, then sets chartAB. With AB false it fires for each visible panel
        /// that matches the active chart.
        /// </summary>
        private void FindContrls(System.Windows.Forms.Control controls, KeyEventArgs e, bool AB)
        {
            //find controls in PanelID in controls
            if (AB)
            {
                // chartA and chartB are fields, so a panel found in a nested panel during
                // recursion counts toward the pair checked at this level.
                foreach (Control ctrl in controls.Controls)
                {
                    // Compares the exact runtime type name, so only plain Panel controls are
                    // searched recursively, not controls derived from Panel.
                    if (ctrl.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        FindContrls(ctrl, e, true);
                    }
                    if (ctrl.Name == "panel1")
                    {
                        if (ctrl != null)
                        {
                            if (ctrl.Visible == true)
                            {
                                chartA = true;
                            }
                        }
                    }
                    if (ctrl.Name == "panel2")
                    {
                        if (ctrl != null)
                        {
                            if (ctrl.Visible == true)
                            {
                                chartB = true;
                            }
                        }
                    }
                    // Both panels are visible. The active chart gets the hotkey, the flags are
                    // cleared, and chartAB tells the caller not to run the second pass.
                    if (chartA && chartB)
                    {
                        if (PubParameterUnit.G_strChartActive == "A")
                        {
                            e.Handled = true;
                            GraphsFrm.ChartW1hotkey();
                        }
                        else if (PubParameterUnit.G_strChartActive == "B")
                        {
                            e.Handled = true;
                            GraphsFrm.ChartW2hotkey();
                        }
                        chartA = false;
                        chartB = false;
                        chartAB = true;
                        // This return leaves only the current recursion level. A parent's loop
                        // keeps scanning its remaining controls.
                        return;
                    }
                }
            }
            else
            {
                foreach (Control ctrl in controls.Controls)
                {
                    if (ctrl.GetType().ToString() == "System.Windows.Forms.Panel")
                    {
                        FindContrls(ctrl, e, false);
                    }
                    if (ctrl.Name == "panel1")
                    {
                        if (ctrl != null)
                        {
                            if (ctrl.Visible == true)
                            {
                                if (PubParameterUnit.G_strChartActive == "A")
                                {
                                    e.Handled = true;
                                    GraphsFrm.ChartW1hotkey();
                                }
                            }
                        }
                    }
                    if (ctrl.Name == "panel2")
                    {
                        if (ctrl != null)
                        {
                            if (ctrl.Visible == true)
                            {
                                if (PubParameterUnit.G_strChartActive == "B")
                                {
                                    e.Handled = true;
                                    GraphsFrm.ChartW2hotkey();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mono's ContainerControl takes an arrow key for moving the focus even with Alt held, so
        /// Alt+Left/Right would never reach MainFrmHis_KeyDown; as on .NET, they are left to it.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning false reports the key as unhandled, so it goes on to the KeyDown handler.
            // Every other key, plain arrows included, still gets the base dialog-key handling.
            if ((keyData & Keys.Alt) == Keys.Alt && ((keyData & Keys.KeyCode) == Keys.Left || (keyData & Keys.KeyCode) == Keys.Right))
                return false;
            return base.ProcessDialogKey(keyData);
        }

        private void MainFrmHis_KeyDown(object sender, KeyEventArgs e)
        {
            // Left and Right with Alt step to the previous or next frame through the frame
            // buttons. KeyCode, not KeyValue: under Mono KeyValue carries the Alt bit too.
            if (e.Alt && e.KeyCode == Keys.Left)
            {
                e.Handled = true;
                // Raises button1's Click, so Alt+Left does whatever that button's click handler
                // does.
                button1.PerformClick();
            }
            if (e.Alt && e.KeyCode == Keys.Right)
            {
                e.Handled = true;
                button2.PerformClick();
            }
            if (e.Alt && e.KeyCode == Keys.P)
            {
                e.Handled = true;
                // The play handler is called directly with null arguments.
                this.h_PlayBT1_Click(null, null);
            }
            if (e.Alt && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                this.Advanced_SettingBT_Click(null, null);
            }
            // These two key values are marked handled with no action, so nothing after this
            // handler gets them.
            if (e.KeyValue == 107)
            {
                e.Handled = true;
            }
            if (e.KeyValue == 109)
            {
                e.Handled = true;
            }
            if (e.Alt && e.KeyCode == Keys.I)
            {
                e.Handled = true;
                if (refriSystemFrm == this.ActiveMdiChild)
                {
                    refriSystemFrm.refriSystemW.DropDown();
                }
            }
            if (e.Alt && e.KeyCode == Keys.G)
            {
                e.Handled = true;
                if (refriSystemFrm == this.ActiveMdiChild)
                {
                    refriSystemFrm.refriSystemW.AutoBtnClick();
                }
            }
            if (e.Alt && e.KeyCode == Keys.O)
            {
                e.Handled = true;
                if (refriCycleFrm == this.ActiveMdiChild)
                {
                    refriCycleFrm.refriCycleW1.PicBoxClick();
                }
            }
            if (e.Alt && e.KeyCode == Keys.I)
            {
                e.Handled = true;
                if (refriCycleFrm == this.ActiveMdiChild)
                {
                    foreach (Control ctrl in refriCycleFrm.refriCycleW1.Controls)
                    {
                        if (ctrl.GetType() == typeof(RefriCycleUnit.Common.RefriCycleInDoorW))
                        {
                            if (ctrl.Name == "refriCycleInDoorW1")
                            {
                                // The control is reached through the interface type, which is what
                                // exposes PicBoxClick.
                                RefriCycleUnit.InterfaceLanguageTextRefiCycle refriCycleInDoorW1 = ctrl as RefriCycleUnit.InterfaceLanguageTextRefiCycle;
                                refriCycleInDoorW1.PicBoxClick();
                            }
                        }
                    }
                }
            }
            if (e.Alt && e.KeyCode == Keys.G)
            {
                e.Handled = true;
                if (refriCycleFrm == this.ActiveMdiChild)
                {
                    foreach (Control ctrl in refriCycleFrm.refriCycleW1.Controls)
                    {
                        if (ctrl.GetType() == typeof(RefriCycleUnit.Common.RefriCycleInDoorW))
                        {
                            if (ctrl.Name == "refriCycleInDoorW1")
                            {
                                RefriCycleUnit.InterfaceLanguageTextRefiCycle refriCycleInDoorW1 = ctrl as RefriCycleUnit.InterfaceLanguageTextRefiCycle;
                                refriCycleInDoorW1.autoSwitchWClick();
                            }
                        }
                    }
                }
            }
            // Alt+C tries the case with both chart panels first. Only if that pass did not fire
            // does a second pass handle a single visible panel. chartAB is then reset for the next
            // press.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                FindContrls(GraphsFrm, e, true);
                if (!chartAB)
                {
                    FindContrls(GraphsFrm, e, false);
                }
                chartAB = false;
            }
        }
        #endregion

        #region
        /// <summary>
        /// The three label4 handlers swap the settings image between pressed, normal and hover
        /// states.
        /// </summary>
        private void label4_MouseDown(object sender, MouseEventArgs e)
        {
            label4.Image = Resources.Advanced_Setting_Pressed;
        }

        private void label4_MouseLeave(object sender, EventArgs e)
        {
            label4.Image = Resources.Advanced_Setting;
        }

        private void label4_MouseMove(object sender, MouseEventArgs e)
        {
            label4.Image = Resources.Advanced_Setting_hover;
        }

        /// <summary>
        /// The pressed image is shown only for the left mouse button.
        /// </summary>
        private void button2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                lblNextFrameNo.BackgroundImage = Resources.NextFrame_pressed;
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
            lblNextFrameNo.BackgroundImage = Resources.NextFrame2;
        }

        /// <summary>
        /// MouseMove fires on every move, including while the button is held, so it sets the hover
        /// image each time it fires.
        /// </summary>
        private void button2_MouseMove(object sender, MouseEventArgs e)
        {
            lblNextFrameNo.BackgroundImage = Resources.NextFrame_hover;
        }

        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                lblPreFrameNo.BackgroundImage = Resources.PreFrame_pressed;
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            lblPreFrameNo.BackgroundImage = Resources.PreFrame2;
        }

        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            lblPreFrameNo.BackgroundImage = Resources.PreFrame_hover;
        }
        #endregion

        #region 最小化
        /// <summary>
        /// Minimizes the window, the same as pictureBox1_Click.
        /// </summary>
        private void MinCBW_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion
    }
}
