/*
 * Provides a fixed lookup of SV settings keyed by an HP range and an rhs_state value. subInitSVPar
 * builds the table in memory with 30 rows, ten for each of the ranges 6–10, 12–20 and 20–28. It
 * must run before funGetSVProperty, which otherwise finds tableSVPar null, logs the error and
 * returns an empty string. funGetSVProperty selects the rows whose range contains the HP and whose
 * rhs_state matches, applies two oil-state exceptions and returns one named column of the first
 * match.
 */
using System;
using System.Linq;
using System.Data;
using CommonUnit.LogUnit;
using CommonUnit;
using Model;
using DAL;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace BLL
{
    /// <summary>
    /// With no access modifier, the class is visible only inside this assembly.
    /// </summary>
    class clsSVFind
    {
        //暫存查到的 SV 參數表
        private static DataTable tableSVPar;
        /// <summary>
        /// 初始化參數DataTable
        /// </summary>
        public static void subInitSVPar()
        {
            try
            {
                // Calling this again replaces the table with a freshly filled one, so rows are
                // never duplicated.
                tableSVPar = new DataTable("table_sv_find_par");
                // The first two columns are inclusive bounds compared against the HP passed to
                // funGetSVProperty.
                tableSVPar.Columns.Add("hp_min", Type.GetType("System.Int32"));
                tableSVPar.Columns.Add("hp_Max", Type.GetType("System.Int32"));
                tableSVPar.Columns.Add("rhs_state", Type.GetType("System.Int32"));
                // oil_state is 0 on every row and is not part of the lookup filter; the oil state
                // passed in only drives the NOSV exceptions.
                tableSVPar.Columns.Add("oil_state", Type.GetType("System.Int32"));
                tableSVPar.Columns.Add("model_c", Type.GetType("System.String"));
                tableSVPar.Columns.Add("model_e", Type.GetType("System.String"));
                // The SV and ability columns hold text such as "ON", "OFF" or a percentage, and an
                // empty string where a range has no such setting.
                tableSVPar.Columns.Add("SV3a", Type.GetType("System.String"));
                tableSVPar.Columns.Add("SV3b", Type.GetType("System.String"));
                tableSVPar.Columns.Add("SV3c", Type.GetType("System.String"));
                tableSVPar.Columns.Add("SV3d", Type.GetType("System.String"));
                tableSVPar.Columns.Add("SV3e", Type.GetType("System.String"));
                tableSVPar.Columns.Add("SV5", Type.GetType("System.String"));
                tableSVPar.Columns.Add("ability", Type.GetType("System.String"));

                #region 核點 6A~10A  SV3 FOR C4系統

                // rhs_state values run 1 to 9 plus 12 in each range; any other value, such as 10,
                // matches no row and yields an empty string. In this range SV3d and SV3e are empty
                // on every row.
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 1, 0, "C1", "E1", "ON", "ON", "ON", "", "", "OFF", "100%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 2, 0, "C2", "E2", "OFF", "ON", "ON", "", "", "OFF", "80%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 3, 0, "C3", "E3", "OFF", "OFF", "ON", "", "", "OFF", "44%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 4, 0, "C4", "", "ON", "OFF", "ON", "", "", "OFF", "41%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 5, 0, "C5", "E5", "OFF", "ON", "OFF", "", "", "OFF", "36%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 6, 0, "C6", "", "ON", "OFF", "OFF", "", "", "ON", "25%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 7, 0, "C7", "E7", "ON", "OFF", "OFF", "", "", "OFF", "20%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 8, 0, "C8", "", "OFF", "OFF", "OFF", "", "", "ON", "5%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 9, 0, "C9", "", "OFF", "OFF", "OFF", "", "", "OFF", "0%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 6, 10, 12, 0, "CC", "", "ON", "ON", "OFF", "", "", "ON", "56%"));

                #endregion
                #region 核點 12A~20A  SV5為ON的話  100%  81%   60%能力不一樣

                // The rows for 20–28 repeat these values exactly, and an HP of 20 falls in both
                // ranges; only the first matching row is used.
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 1, 0, "C1", "E1", "ON", "ON", "ON", "ON", "ON", "OFF", "100%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 2, 0, "C2", "E2", "ON", "OFF", "ON", "ON", "ON", "OFF", "82%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 3, 0, "C3", "E3", "ON", "OFF", "OFF", "ON", "ON", "OFF", "60%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 4, 0, "C4", "E4", "ON", "ON", "ON", "OFF", "OFF", "OFF", "50%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 5, 0, "C5", "E5", "OFF", "ON", "ON", "OFF", "OFF", "OFF", "40%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 6, 0, "C6", "E6", "OFF", "OFF", "ON", "OFF", "OFF", "OFF", "22%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 7, 0, "C7", "E7", "ON", "OFF", "OFF", "OFF", "OFF", "OFF", "10%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 8, 0, "C8", "", "OFF", "OFF", "OFF", "OFF", "OFF", "ON", "5%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 9, 0, "C9", "", "OFF", "OFF", "OFF", "OFF", "OFF", "OFF", "0%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 12, 20, 12, 0, "CC", "", "OFF", "OFF", "OFF", "ON", "ON", "ON", "50%"));

                #endregion
                #region 核點 20A~28A  SV5為ON的話  100%  81%   60%能力不一樣

                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 1, 0, "C1", "E1", "ON", "ON", "ON", "ON", "ON", "OFF", "100%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 2, 0, "C2", "E2", "ON", "OFF", "ON", "ON", "ON", "OFF", "82%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 3, 0, "C3", "E3", "ON", "OFF", "OFF", "ON", "ON", "OFF", "60%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 4, 0, "C4", "E4", "ON", "ON", "ON", "OFF", "OFF", "OFF", "50%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 5, 0, "C5", "E5", "OFF", "ON", "ON", "OFF", "OFF", "OFF", "40%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 6, 0, "C6", "E6", "OFF", "OFF", "ON", "OFF", "OFF", "OFF", "22%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 7, 0, "C7", "E7", "ON", "OFF", "OFF", "OFF", "OFF", "OFF", "10%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 8, 0, "C8", "", "OFF", "OFF", "OFF", "OFF", "OFF", "ON", "5%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 9, 0, "C9", "", "OFF", "OFF", "OFF", "OFF", "OFF", "OFF", "0%"));
                tableSVPar.Rows.Add(funGetDataRow(tableSVPar, 20, 28, 12, 0, "CC", "", "OFF", "OFF", "OFF", "ON", "ON", "ON", "50%"));

                #endregion
            }
            catch(Exception ex)
            {
                Logs.LogInfo("创建SV参数表出错！", ex);
            }
        }

	    /// <summary>
	    /// 得到插入一行值
	    /// </summary>
        private static DataRow funGetDataRow(DataTable dt, int intHPMin, int intHPMax, int intRHSState, int intOilState, string strModel1, string strModel2,
                          string strSV3a, string strSV3b, string strSV3c, string strSV3d, string strSV3e, string strSV5,string strAbility)
        {
            // NewRow gives a detached row with the table's columns; it joins the table only when
            // the caller passes it to Rows.Add.
            DataRow dr = dt.NewRow();
            try
            {
                dr["hp_min"] = intHPMin;
                dr["hp_max"] = intHPMax;
                dr["rhs_state"] = intRHSState;
                dr["oil_state"] = intOilState;
                dr["model_c"] = strModel1;
                dr["model_e"] = strModel2;
                dr["SV3a"] = strSV3a;
                dr["SV3b"] = strSV3b;
                dr["SV3c"] = strSV3c;
                dr["SV3d"] = strSV3d;
                dr["SV3e"] = strSV3e;
                dr["SV5"] = strSV5;
                dr["ability"] = strAbility;
                return dr;
            }
            catch (Exception e)
            {
                // On failure the row is still returned with whatever columns were set before the
                // error, and the caller adds it anyway.
                Logs.LogInfo("触发插入一行值错误！", e);
                return dr;
            }            
        }

        /// <summary>
        /// 獲取參數表內收尋值
        /// </summary>
        /// <param name="strSVParameterName"></param>
        /// <param name="intHP"></param>
        /// <param name="intRHSState"></param>
        /// <param name="intOilState"></param>
        /// <returns></returns>
        public static string funGetSVProperty(string strSVParameterName, int intHP, int intRHSState, int intOilState)
        {
            try
            {
                // The filter is built by concatenating the integers into the expression text.
                // Example: HP 8 with rhs_state 2 matches only the 6–10 row C2, so asking for
                // "SV3a" returns "OFF"; HP 5 or 29 matches nothing and returns "".
                DataRow []dr = tableSVPar.Select("hp_min <= " + intHP + " and hp_max >= " + intHP + " and rhs_state = " + intRHSState);
                if (dr.Count() > 0)
                {
                    // With oil state 1, a 6–10 row whose rhs_state is 4, 6, 8 or 9 returns "NOSV"
                    // whatever column is asked for, e.g. HP 8 with rhs_state 4.
                    if (intOilState == 1 && dr[0]["hp_Max"].ToString() == "10" && (dr[0]["rhs_state"].ToString() == "4" || dr[0]["rhs_state"].ToString() == "6" || dr[0]["rhs_state"].ToString() == "8" || dr[0]["rhs_state"].ToString() == "9"))
                    {
                        return "NOSV";
                    }
                    // For the 12–20 group the exception covers only rhs_state 8 and 9; the 20–28
                    // group has no such exception.
                    if (intOilState == 1 && dr[0]["hp_Max"].ToString() == "20" && (dr[0]["rhs_state"].ToString() == "8" || dr[0]["rhs_state"].ToString() == "9"))
                    {
                        return "NOSV";
                    }
                    // A column name not in the table throws, and the catch below returns an empty
                    // string, the same value as no match.
                    return dr[0][strSVParameterName].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logs.LogInfo("获取触发实体错误！",ex);
                return "";
            }
        }
    }
}
