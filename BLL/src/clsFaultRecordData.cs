/*
 * Builds three empty static fault-record tables, for system, MS and ODU records. Their columns are
 * named after PubParameterUnit.faultSystem, faultMS and faultODU, and every column is typed as
 * string. Each init method replaces its table with a new instance, so rows in the old one are
 * dropped. An init must run before its table is filled, and errors are logged, not rethrown.
 */
using System;
using CommonUnit;
using DAL;
using Model.Enum;
using System.Data;
using LogUnit = CommonUnit.LogUnit;

namespace BLL
{
    public class clsFaultRecordData
    {     
        //存储故障信息的表
        public static DataTable tableFaultSystemData;
        public static DataTable tableFaultMSData;
        public static DataTable tableFaultODUData;      

        /// <summary>
        /// 创建system故障记录读取的表
        /// </summary>
        public static void subInitFaultSystemDataTable()
        {
            try
            {
                // The table is assigned before columns are added, so if a later Columns.Add
                // throws, the field keeps a table holding only the columns added so far.
                tableFaultSystemData = new DataTable("table_fault_system_data");

                for (int i = 0; i < PubParameterUnit.faultSystem.Length; i++)
                {
                    // A name already present in the table makes Columns.Add throw
                    // DuplicateNameException, which lands in the catch below.
                    tableFaultSystemData.Columns.Add(PubParameterUnit.faultSystem[i], Type.GetType("System.String"));
                }               
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("创建故障记录读取system数据表出错！", ex);
            }
        }

        /// <summary>
        /// 创建MS故障记录读取的表
        /// </summary>
        public static void subInitFaultMSDataTable()
        {
            try
            {
                tableFaultMSData = new DataTable("table_fault_ms_data");

                for (int i = 0; i < PubParameterUnit.faultMS.Length; i++)
                {
                    tableFaultMSData.Columns.Add(PubParameterUnit.faultMS[i], Type.GetType("System.String"));
                }                
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("创建故障记录读取MS数据表出错！", ex);
            }
        }

        /// <summary>
        /// 创建ODU故障记录读取的表
        /// </summary>
        public static void subInitFaultODUDataTable()
        {
            try
            {
                tableFaultODUData = new DataTable("table_fault_odu_data");

                for (int i = 0; i < PubParameterUnit.faultODU.Length; i++)
                {
                    tableFaultODUData.Columns.Add(PubParameterUnit.faultODU[i], Type.GetType("System.String"));
                }                
            }
            catch (Exception ex)
            {
                LogUnit.Logs.LogInfo("创建故障记录读取ODU数据表出错！", ex);
            }
        }
    }
}
