/*
 * Holds the diagnosis results as a DataTable that the MS search fills with one row per MSTubeInfo.
 * subInitDiagnosisDataTable must run first: it replaces the shared table with an empty one holding
 * nine columns. subInsertDiagnosisDataRow then appends rows to whatever table is current. Both
 * methods log and swallow their exceptions.
 */
using System;
using System.Data;
using Model;
using CommonUnit;
using CommonUnit.LogUnit;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using DAL;

namespace BLL
{
    public class clsMsMonitorData
    {

        // MSmodel緓存DataTable
        public static DataTable tableMSMonitorData;

        /// <summary>
        /// 初始化參數DataTable
        /// </summary>
        public static void subInitDiagnosisDataTable()
        {
            try
            {
                // Each call builds a new table, so rows from an earlier search are dropped; code
                // still holding the old reference keeps seeing the old rows.
                tableMSMonitorData = new DataTable("table_msmonitor_data");
                tableMSMonitorData.Columns.Add("MSNumber", Type.GetType("System.String"));
                // OverFlag is the only integer column; every other value is stored as a string.
                tableMSMonitorData.Columns.Add("OverFlag", Type.GetType("System.Int32"));
                tableMSMonitorData.Columns.Add("MSIDUAddress", Type.GetType("System.String"));
                tableMSMonitorData.Columns.Add("IDUT2B1", Type.GetType("System.String"));
                tableMSMonitorData.Columns.Add("IDUT2B2", Type.GetType("System.String"));
                tableMSMonitorData.Columns.Add("ToMSIDUAddress", Type.GetType("System.String"));
                tableMSMonitorData.Columns.Add("ToIDUT2B1", Type.GetType("System.String"));
                tableMSMonitorData.Columns.Add("ToIDUT2B2", Type.GetType("System.String"));
                tableMSMonitorData.Columns.Add("ToResult", Type.GetType("System.String"));

            }
            catch (Exception ex)
            {
                Logs.LogInfo("创建诊断数据表出错！", ex);
            }
        }

        /// <summary>
        /// 插入的时候先把一行数据插入进来
        /// </summary>
        /// <param name="MSNumber"></param>
        /// <param name="MSIDUAddress"></param>
        /// <param name="OverFlag"></param>
        /// <param name="IDUT2B1"></param>
        /// <param name="IDUT2B2"></param>
        /// <param name="ToMSIDUAddress"></param>
        /// <param name="ToIDUT2B1"></param>
        /// <param name="ToIDUT2B2"></param>
        /// <param name="ToResult"></param>
        public static void subInsertDiagnosisDataRow(string MSNumber, string MSIDUAddress, int OverFlag, string IDUT2B1, string IDUT2B2, string ToMSIDUAddress, string ToIDUT2B1, string ToIDUT2B2, string ToResult)
        {
            try
            {

                // Before initialisation tableMSMonitorData is null, so this throws, the catch logs
                // it and the row is lost.
                DataRow dr = tableMSMonitorData.NewRow();
                // Values are matched to columns by name, so the parameter order, which places
                // MSIDUAddress before OverFlag, need not follow the column order.
                dr["MSNumber"] = MSNumber;
                dr["MSIDUAddress"] = MSIDUAddress;
                dr["OverFlag"] = OverFlag;
                dr["IDUT2B1"] = IDUT2B1;
                dr["IDUT2B2"] = IDUT2B2;
                dr["ToMSIDUAddress"] = ToMSIDUAddress;
                dr["ToIDUT2B1"] = ToIDUT2B1;
                dr["ToIDUT2B2"] = ToIDUT2B2;
                dr["ToResult"] = ToResult;
                tableMSMonitorData.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                Logs.LogInfo("诊断data插入一行值错误！", ex);
            }
        }

    }
}
