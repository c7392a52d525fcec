/*
 * Collects refrigerant diagnosis samples in an in-memory DataTable, reduces them to column
 * averages and scores the results against fixed thresholds. subInitDiagnosisDataTable and
 * subInitDiagnosisResultTable must run first, because both tables are static fields that start out
 * null. Samples go in through subInsertDiagnosisDataRow. funFillDiagnosisResult then averages
 * columns through funGetDiagnosisPropertyAvg and appends ten rows to the result table. GetResult
 * reads those rows by position, writes a judgement code into each remark cell and combines the
 * codes into one final code. All state is static, so every caller shares the same tables and id
 * counter.
 */
using System;
using System.Data;

namespace BLL
{
    /// <summary>
    /// 诊断Data和Result
    /// </summary>
    public class clsDiagnosisData
    {
        /// <summary>
        /// 诊断数据是否开始
        /// </summary>
        public static bool P_boolFillDiagnosisData = false;
        /// <summary>
        /// 诊断Data表
        /// </summary>
        public static DataTable tableDiagnosisData;
        /// <summary>
        /// 诊断Result表
        /// </summary>
        public static DataTable tableDiagnosisResult;
        /// <summary>
        /// 诊断Data的ID
        /// </summary>
        public static int P_intDiagnosisDataId = 0;
        #region 诊断表操作
        /// <summary>
        /// 初始化诊断Data表
        /// </summary>
        public static void subInitDiagnosisDataTable()
        {
            try
            {
                // Creating a new table replaces the static reference and drops any rows already
                // collected, so this must run before the first insert and not in the middle of a
                // sampling run.
                tableDiagnosisData = new DataTable("table_diagnosis_data");

                // Column types must match the casts in the max, min and avg methods, which unbox
                // Compute results as int for the five Int32 columns and as float for the Single
                // ones; changing a type here means changing those casts too.
                tableDiagnosisData.Columns.Add("id", Type.GetType("System.Int32"));                              
                //室内外
                tableDiagnosisData.Columns.Add("Te", Type.GetType("System.Single"));                            
                tableDiagnosisData.Columns.Add("Tc", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("Tes", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("Tcs", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("T4", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("T5", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("T6", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("T7", Type.GetType("System.Single"));
                //驱动板指令变量
                tableDiagnosisData.Columns.Add("INV1", Type.GetType("System.Int32"));                           
                tableDiagnosisData.Columns.Add("INV2", Type.GetType("System.Int32"));
                tableDiagnosisData.Columns.Add("INV3", Type.GetType("System.Int32"));
                tableDiagnosisData.Columns.Add("WSG1", Type.GetType("System.Int32"));
                tableDiagnosisData.Columns.Add("WSG2", Type.GetType("System.Int32"));
                //内机温度
                tableDiagnosisData.Columns.Add("T71", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("T72", Type.GetType("System.Single"));
                tableDiagnosisData.Columns.Add("T73", Type.GetType("System.Single"));
                //故障代码和平均内机SH
                tableDiagnosisData.Columns.Add("FP", Type.GetType("System.String"));                            
                tableDiagnosisData.Columns.Add("InAverage", Type.GetType("System.Single"));
            }
            catch (Exception ex)
            {
                // The error is only logged; if creation fails the table may stay null, and later
                // inserts then fail inside their own catch blocks.
                CommonUnit.LogUnit.Logs.LogInfo("创建诊断数据表出错！", ex);
            }
        }
        /// <summary>
        /// 向Data表插入一行数据
        /// </summary>
        public static void subInsertDiagnosisDataRow(int intId, float sngTe, float sngTc, float sngTes, float sngTcs, float sngT4, float sngT5,
                                                    float sngT6, float sngT7, int intInv1, int intInv2, int intInv3, int intWsg1, int intWsg2,
                                                    float sngT71, float sngT72, float sngT73, string strFP, float IndoorAverage)
        {
            try
            {
                // NewRow needs subInitDiagnosisDataTable to have run; with a null table the
                // exception is caught below and the sample is dropped with only a log entry.
                DataRow row = tableDiagnosisData.NewRow();
                // Ids are not checked for uniqueness; funGetDiagnosisFP reads the fault code from
                // the row with the largest id, so the id order decides which sample counts as the
                // last one.
                row["id"] = intId;
                //室内外温度
                row["Te"] = sngTe;
                row["Tc"] = sngTc;
                row["Tes"] = sngTes;
                row["Tcs"] = sngTcs;
                row["T4"] = sngT4;
                row["T5"] = sngT5;
                row["T6"] = sngT6;
                row["T7"] = sngT7;
                //变频电流
                row["INV1"] = intInv1;
                row["INV2"] = intInv2;
                row["INV3"] = intInv3;
                row["WSG1"] = intWsg1;
                row["WSG2"] = intWsg2;
                //内机温度
                row["T71"] = sngT71;
                row["T72"] = sngT72;
                row["T73"] = sngT73;
                 //故障代码和平均SH
                row["FP"] = strFP;
                row["InAverage"] = IndoorAverage;

                // The row joins the table only here, so a failure in any assignment above adds
                // nothing.
                tableDiagnosisData.Rows.Add(row);
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("诊断data插入一行值错误！", ex);
            }
        }
        /// <summary>
        /// 清空Data表
        /// </summary>
        public static void p_subClearDiagnosisData()
        {
            // Only rows are removed and the columns stay, so no re-initialisation is needed; the
            // result table is left untouched.
            tableDiagnosisData.Rows.Clear();
            P_intDiagnosisDataId = 0;
        }

        /// <summary>
        /// 取诊断特性最大值
        /// </summary>
        /// <param name="strDiagnosisParameterName"></param>
        /// <returns></returns>
        public static float funGetDiagnosisPropertyMax(string strDiagnosisParameterName)
        {
            try
            {
                float fltValue = 0;

                // The integer columns are unboxed as int first, because Compute returns a boxed
                // Int32 for them and unboxing that straight to float would throw
                // InvalidCastException.
                switch (strDiagnosisParameterName)
                {
                    case "INV1":
                    case "INV2":
                    case "INV3":
                    case "WSG1":
                    case "WSG2":
                        fltValue = (int)tableDiagnosisData.Compute("max(" + strDiagnosisParameterName + ")", "");
                        break;
                    default:
                        // On an empty table Compute returns DBNull, so the cast throws and the
                        // catch returns 0; an unknown column name also ends in 0, so 0 means "no
                        // data" as well.
                        fltValue = (float)tableDiagnosisData.Compute("max(" + strDiagnosisParameterName + ")", "");
                        break;
                }
                return fltValue;
            }
            catch (Exception ex)
            {
                // The column name is logged before the exception so that a bad name can be traced.
                CommonUnit.LogUnit.Logs.LogInfo(strDiagnosisParameterName);
                CommonUnit.LogUnit.Logs.LogInfo("获取max错误！", ex);
                return 0;
            }
        }
        /// <summary>
        /// 取诊断特性最小值
        /// </summary>
        /// <param name="strDiagnosisParameterName"></param>
        /// <returns></returns>
        public static float funGetDiagnosisPropertyMin(string strDiagnosisParameterName)
        {
            float fltValue = 0;
            try
            {
               switch (strDiagnosisParameterName)
                {
                    case "INV1":
                    case "INV2":
                    case "INV3":
                    case "WSG1":
                    case "WSG2":
                        // Uses the same int/float cast pairing as the max method, for the same
                        // reason.
                        fltValue = (int)tableDiagnosisData.Compute("min(" + strDiagnosisParameterName + ")", "");
                        break;
                    default:
                        fltValue = (float)tableDiagnosisData.Compute("min(" + strDiagnosisParameterName + ")", "");
                        break;
                }
                return fltValue;
            }
            catch (Exception ex)
            {
                // Unlike the max method, this one does not log the column name.
                CommonUnit.LogUnit.Logs.LogInfo("获取min错误！", ex);
                return 0;
            }
        }
        /// <summary>
        /// 取故障代码
        /// </summary> 
        /// <returns></returns>
        public static string funGetDiagnosisFP()
        {
            try
            {
                // Finds the highest id and then selects rows by it; if several rows share that id,
                // the first one returned is used. On an empty table the DBNull cast throws and ""
                // is returned.
                int intMax = (int)tableDiagnosisData.Compute("max(id)", "");

                DataRow[] dr = tableDiagnosisData.Select("id = " + intMax + "");

                return dr[0]["FP"].ToString();
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("获取故障代码错误！", ex);
                return "";
            }
        }
        /// <summary>
        /// 取诊断特性平均值
        /// </summary>
        /// <param name="strDiagnosisParameterName"></param>
        /// <returns></returns>
        public static float funGetDiagnosisPropertyAvg(string strDiagnosisParameterName)
        {
            try
            {
                float fltValue = 0;
                // Every input to funFillDiagnosisResult comes through here.
                switch (strDiagnosisParameterName)
                {
                    case "INV1":
                    case "INV2":
                    case "INV3":
                    case "WSG1":
                    case "WSG2":
                        fltValue = (int)tableDiagnosisData.Compute("avg(" + strDiagnosisParameterName + ")", "");
                        break;
                    default:
                        // An empty table or an unknown name gives 0 instead of an exception, so
                        // the result rows are still written, with values built from zeros.
                        fltValue = (float)tableDiagnosisData.Compute("avg(" + strDiagnosisParameterName + ")", "");
                        break;
                }
                return fltValue;
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("获取平均值错误！", ex);
                return 0;
            }
        }
        #endregion

        #region 诊断结果操作
        /// <summary>
        /// 初始化诊断Result表
        /// </summary>
        public static void subInitDiagnosisResultTable()
        {
            try
            {
                // funFillDiagnosisResult only appends rows, so this table must be recreated before
                // each fill; otherwise GetResult reads the old rows at indexes 0–9.
                tableDiagnosisResult = new DataTable("table_diagnosis_result");

                // Every column is a string, including id and result_value; GetResult converts
                // result_value back with Convert.ToSingle and writes its judgement code into
                // remark, column index 6.
                tableDiagnosisResult.Columns.Add("id", Type.GetType("System.String"));                              
                tableDiagnosisResult.Columns.Add("item", Type.GetType("System.String"));                            
                tableDiagnosisResult.Columns.Add("result_value", Type.GetType("System.String"));
                tableDiagnosisResult.Columns.Add("unit", Type.GetType("System.String"));
                tableDiagnosisResult.Columns.Add("more_refrigerant_range", Type.GetType("System.String"));
                tableDiagnosisResult.Columns.Add("less_refrigerant_range", Type.GetType("System.String"));
                tableDiagnosisResult.Columns.Add("remark", Type.GetType("System.String"));
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("创建诊断结果表出错！", ex);
            }
        }
        /// <summary>
        /// 向Result表插入一行数据
        /// </summary>
        public static void subInsertDiagnosisResultRow(string intId, string strItem, string strValue, string strUnit, string strMoreRefrigerantRange, string strLessRefrigerantRange, string strRemark)
        {
            // NewRow sits outside the try, so a null result table throws to the caller instead of
            // being logged.
            DataRow row = tableDiagnosisResult.NewRow();

            try
            {
                row["id"] = intId;
                row["item"] = strItem;
                row["result_value"] = strValue;
                row["unit"] = strUnit;
                row["more_refrigerant_range"] = strMoreRefrigerantRange;
                row["less_refrigerant_range"] = strLessRefrigerantRange;
                row["remark"] = strRemark;

                tableDiagnosisResult.Rows.Add(row);
            }
            catch (Exception ex)
            {
                CommonUnit.LogUnit.Logs.LogInfo("诊断结果插入一行值错误！", ex);
            }
        }

        /// <summary>
        /// 填充Result算法
        /// </summary>   
        public static bool funFillDiagnosisResult()
        {
            // Appends ten rows in a fixed order that GetResult depends on by index: 0 fault code,
            // 1 Te-Tes, 2 Tc-Tcs, 3 Tc-T4, 4 ACSH, 5 SSH, 6 DSH, 7 SC, 8 JYXS, 9 indoor SH
            // average. The helper methods catch their own errors, so missing data shows up as zero
            // values rather than as a false return.
            try
            {
                float fltValue = 0;

                float Te = funGetDiagnosisPropertyAvg("Te");
                float Tc = funGetDiagnosisPropertyAvg("Tc");
                float Tes = funGetDiagnosisPropertyAvg("Tes");
                float Tcs = funGetDiagnosisPropertyAvg("Tcs");
                float T4 = funGetDiagnosisPropertyAvg("T4");
                float T5 = funGetDiagnosisPropertyAvg("T5");
                float T6 = funGetDiagnosisPropertyAvg("T6");
                float T7 = funGetDiagnosisPropertyAvg("T7");
                // T71 and T72 are truncated to whole degrees before the DSH step; for example,
                // averages of 45.8 and 44.2 become 45 and 44.
                int T71 = (int)funGetDiagnosisPropertyAvg("T71");
                int T72 = (int)funGetDiagnosisPropertyAvg("T72");

                #region insert diagnosisresult
                //故障代码
                subInsertDiagnosisResultRow("1", "Last Fault Code", funGetDiagnosisFP(), "-", "P1、PP、F0", "P4、H6、P2、H5", "");
                //Te-Tes
                fltValue = Te - Tes;
                // The "0" format rounds to a whole number, and GetResult compares that rounded
                // text, not the raw difference. For example, Te 5.6 and Tes -4.0 give 9.6, which
                // is stored as "10" and later counts as ≥10.
                subInsertDiagnosisResultRow("2", "Te-Tes", fltValue.ToString("0"), "℃", "≥10", "＜-10", "");
                //Tc-Tcs
                fltValue = Tc - Tcs;
                subInsertDiagnosisResultRow("3", "Tc-Tcs", fltValue.ToString("0"), "℃", "≥10", "＜-10", "");
                //Tc-T4
                fltValue = Tc - T4;
                subInsertDiagnosisResultRow("4", "Tc-T4", fltValue.ToString("0"), "℃", "≥17", "＜0", "");
                //ACSH
                fltValue = T6 - Te + 1;
                // One is added to T6 − Te; for example, T6 8 and Te 2 give 7.
                subInsertDiagnosisResultRow("5", "ACSH", fltValue.ToString("0"), "℃", "＜3", "≥15", "");
                //SSH
                fltValue = T7 - Te;
                subInsertDiagnosisResultRow("6", "SSH", fltValue.ToString("0"), "℃", "＜3", "≥15", "");
                //DSH
                fltValue = (T71 > T72 ? T71 : T72) - Tc;
                // Takes the larger of the two truncated averages minus Tc; for example, 45 and 44
                // with Tc 38.4 give 6.6, stored as "7".
                subInsertDiagnosisResultRow("7", "DSH", fltValue.ToString("0"), "℃", "＜15", "≥40", "");
                //SC
                fltValue = Tc - T5;
                subInsertDiagnosisResultRow("8", "SC", fltValue.ToString("0"), "℃", "≥10", "＜3", "");
                //JYXS
                if (Tc - T4 == 0)
                {
                    // Guards against dividing by zero only when the two averages are exactly
                    // equal; the 0 stored here falls in the <0.3 band in GetResult.
                    fltValue = 0;
                }
                else
                {
                    // For example, Tc 40, T5 34 and T4 30 give 6 / 10 = 0.6, stored as "0.6"
                    // because of the one-decimal format below.
                    fltValue = (Tc - T5) / (Tc - T4);
                }
                subInsertDiagnosisResultRow("9", "JYXS", fltValue.ToString("0.0"), "-", "≥0.7", "＜0.3", "");
                //平均内机SH
                fltValue = funGetDiagnosisPropertyAvg("InAverage");
                // Only the "≥10" band has a test in GetResult; this row has no branch that adds to
                // intCountLess.
                subInsertDiagnosisResultRow("10", "内机SH平均", fltValue.ToString("0.0"), "℃", "-", "≥10", "");
                #endregion
                return true;
            }
            catch (Exception ex)
            {          
                // False is returned only when an exception reaches this point, for example when
                // the result table is null; any rows appended before the failure stay in the
                // table.
                CommonUnit.LogUnit.Logs.LogInfo("填诊断结果出错！", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取诊断结果
        /// </summary>      
        public static string GetResult()
        {
            // Needs rows 0–9 exactly as funFillDiagnosisResult wrote them; column 2 is
            // result_value and column 6 is remark. For each row, "1" means the value is in the
            // band shown in more_refrigerant_range and adds to intCountLess, "3" means the
            // less_refrigerant_range band and adds to intCountMore, and "2" means neither.
            string strResult = "";
            try
            {
                int intCountLess = 0;
                int intCountMore = 0;
                string strJudge = "";

                //FP
                string strValue = Convert.ToString(clsDiagnosisData.tableDiagnosisResult.Rows[0][2]);
                // Codes are compared with a leading "0", such as "0P1"; any other text, including
                // the "" that funGetDiagnosisFP returns on error, gets "2".
                if (strValue == "0P1" || strValue == "0PP" || strValue == "0F0")
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (strValue == "0P4" || strValue == "0H6" || strValue == "0P2" || strValue == "0H5")
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";

                }
                // Overwrites whatever remark the row was inserted with.
                clsDiagnosisData.tableDiagnosisResult.Rows[0][6] = strJudge;//填充判断字段

                //Te-Tes
                float fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[1][2]);
                // A value of exactly 10 gets "1"; exactly -10 gets "2", because the lower test is
                // strict.
                if (fltValue >= 10)
                {
                    intCountLess++;
                    strJudge = "1";

                }
                else if (fltValue < -10)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {

                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[1][6] = strJudge;//填充判断字段

                //Tc-Tcs
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[2][2]);
                if (fltValue >= 10)
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (fltValue < -10)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[2][6] = strJudge;//填充判断字段

                //Tc-T4
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[3][2]);
                if (fltValue >= 17)
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (fltValue < 0)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[3][6] = strJudge;//填充判断字段

                //ACSH
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[4][2]);
                // For ACSH, SSH and DSH the direction is reversed: low values get "1" and high
                // values get "3".
                if (fltValue < 3)
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (fltValue >= 15)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[4][6] = strJudge;//填充判断字段

                //SSH
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[5][2]);
                if (fltValue < 3)
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (fltValue >= 15)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[5][6] = strJudge; //填充判断字段

                //DSH
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[6][2]);
                if (fltValue < 15)
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (fltValue >= 40)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[6][6] = strJudge; //填充判断字段

                //SC
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[7][2]);
                if (fltValue >= 10)
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (fltValue < 3)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[7][6] = strJudge; //填充判断字段

                //JYXS
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[8][2]);
                // The value tested is the one-decimal text, so a ratio of 0.66, stored as "0.7",
                // counts as ≥0.7.
                if (fltValue >= 0.7)
                {
                    intCountLess++;
                    strJudge = "1";
                }
                else if (fltValue < 0.3)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[8][6] = strJudge; //填充判断字段

                //内机SH平均
                fltValue = Convert.ToSingle(clsDiagnosisData.tableDiagnosisResult.Rows[9][2]);
                // This last row can add only to intCountMore, so at most nine rows can raise
                // intCountLess.
                if (fltValue >= 10)
                {
                    intCountMore++;
                    strJudge = "3";
                }
                else
                {
                    strJudge = "2";
                }
                clsDiagnosisData.tableDiagnosisResult.Rows[9][6] = strJudge; //填充判断字段


                //最终判断
                if (intCountLess > 8)
                {
                    // Needs all nine rows that can add to intCountLess (rows 0–8) to land in their
                    // "1" band.
                    strResult = "1";//未加
                }
                else if (intCountLess >= 5 && intCountLess <= 8)
                {
                    strResult = "2";//待定
                }
                else if (intCountLess <= 4)
                {
                    // intCountMore is looked at only here, when intCountLess is 4 or less; its
                    // maximum is 10.
                    if (intCountMore >= 6)
                    {
                        strResult = "3";//多加
                    }
                    else if (intCountMore >= 4 && intCountMore <= 5)
                    {
                        strResult = "4";//待定
                    }
                    else if (intCountMore <= 3)
                    {
                        // Between them the branches cover every count, so a completed run always
                        // returns one of "1" to "5".
                        strResult = "5";
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so a missing row or a non-numeric
                // result_value reaches the caller, and the remark cells written before the failure
                // keep their new values.
                throw;
            }
            return strResult;
        }
        #endregion
    }
}
