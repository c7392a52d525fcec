/*
 * Converts a horsepower figure to a ton value using three static lookup tables, one per pressure
 * type, which hold identical pairs. subInitTonPar must run once before any lookup, because the
 * tables start empty. A second call throws on the first duplicate Add, and the catch logs it, so
 * the tables stay as they were. funGetTonProperty reads the table chosen by the type string and
 * falls back to horsepower minus two. funGetHPByTon reverses the RHS table only, giving the
 * smallest and largest horsepower keys for a ton value.
 */
using System;
using System.Collections.Generic;
using CommonUnit.LogUnit;

namespace BLL
{
    /// <summary>
    /// 马力转换冷量
    /// </summary>
     public class clsHPToTon
    {
       /// <summary>
       /// Keys are horsepower and values are tons. They are filled only by subInitTonPar and read
       /// by both lookup methods.
       /// </summary>
       private static Dictionary<int, int> dicRHSTon = new Dictionary<int, int>();
       private static Dictionary<int, int> dicRBTon = new Dictionary<int, int>();
       private static  Dictionary<int, int> dicXDLTon = new Dictionary<int, int>();


       public static void subInitTonPar() 
       {
           try
           { 
             // Several horsepower keys share one ton value: 12 and 13 both give 10, and 14, 15 and
             // 16 all give 12. Keys not listed here, such as 7, are left to the minus-two fallback
             // in funGetTonProperty.
             dicRHSTon.Add(4, 3);
             dicRHSTon.Add(5, 4);
             dicRHSTon.Add(6, 5);
             dicRHSTon.Add(8, 6);
             dicRHSTon.Add(10, 8);
             dicRHSTon.Add(12, 10);
             dicRHSTon.Add(13, 10);
             dicRHSTon.Add(14, 12); 
             dicRHSTon.Add(15, 12);
             dicRHSTon.Add(16, 12);
             dicRHSTon.Add(18, 14);
             dicRHSTon.Add(20, 16);
             dicRHSTon.Add(23, 18);
             dicRHSTon.Add(24, 20);
             dicRHSTon.Add(25, 20);
             dicRHSTon.Add(28, 22);
             dicRHSTon.Add(30, 24);
             dicRHSTon.Add(33, 26);
             dicRHSTon.Add(35, 28);

             dicRBTon.Add(4, 3);
             dicRBTon.Add(5, 4);
             dicRBTon.Add(6, 5);
             dicRBTon.Add(8, 6);
             dicRBTon.Add(10, 8);
             dicRBTon.Add(12, 10);
             dicRBTon.Add(13, 10);
             dicRBTon.Add(14, 12);
             dicRBTon.Add(15, 12);
             dicRBTon.Add(16, 12);
             dicRBTon.Add(18, 14);
             dicRBTon.Add(20, 16);
             dicRBTon.Add(23, 18);
             dicRBTon.Add(24, 20);
             dicRBTon.Add(25, 20);
             dicRBTon.Add(28, 22);
             dicRBTon.Add(30, 24);
             dicRBTon.Add(33, 26);
             dicRBTon.Add(35, 28);

             dicXDLTon.Add(4, 3);
             dicXDLTon.Add(5, 4);
             dicXDLTon.Add(6, 5);
             dicXDLTon.Add(8, 6);
             dicXDLTon.Add(10, 8);
             dicXDLTon.Add(12, 10);
             dicXDLTon.Add(13, 10);
             dicXDLTon.Add(14, 12);
             dicXDLTon.Add(15, 12);
             dicXDLTon.Add(16, 12);
             dicXDLTon.Add(18, 14);
             dicXDLTon.Add(20, 16);
             dicXDLTon.Add(23, 18);
             dicXDLTon.Add(24, 20); 
             dicXDLTon.Add(25, 20);
             dicXDLTon.Add(28, 22);
             dicXDLTon.Add(30, 24);
             dicXDLTon.Add(33, 26);
             dicXDLTon.Add(35, 28);
           }
           catch (Exception ex) 
           {
               // The failure is only logged, so callers are not told that the tables may be partly
               // filled.
               Logs.LogInfo("初始Ton list参数表出错！", ex);
           }
       }

       
       /// <summary>
       /// 获取list参数，如果找到马力对应的Key，返回Key对应的value，如果没有找到，返回（马力数-2）的数值
       /// </summary>
       /// <param name="intPressure">马力数</param>
       /// <param name="strPressureType">HP的压力类型：RHS,RB,XDL</param>
       /// <returns></returns>
       public static int funGetTonProperty(int intPressure, string strPressureType) 
       {
           try
           {
               // Every switch branch overwrites this value, so -1 comes back only from the catch.
               int intTon = -1;
               // Matching is exact and case-sensitive. "rhs" or a null type goes to the default
               // branch.
               switch (strPressureType)
               {
                   case "RHS":
                       if (dicRHSTon.ContainsKey(intPressure))
                       {
                           intTon = dicRHSTon[intPressure];
                       }
                       else 
                       {
                           // For a key that is missing, the result is horsepower minus two: 7
                           // gives 5 and 40 gives 38. Table entries can differ from that rule,
                           // since 35 gives 28, not 33.
                           intTon = intPressure - 2;
                       }
                       break;
                   case "RB":
                       if (dicRBTon.ContainsKey(intPressure))
                       {
                           intTon = dicRBTon[intPressure];
                       }
                       else
                       {
                           intTon = intPressure - 2;
                       }
                       break;
                   case "XDL":
                       if (dicXDLTon.ContainsKey(intPressure))
                       {
                           intTon = dicXDLTon[intPressure];
                       }
                       else
                       {
                           intTon = intPressure - 2;
                       }
                       break;

                   // An unknown type skips the tables entirely, so even 35 gives 33 here.
                   default:
                       intTon = intPressure - 2;
                       break;
               }

               return intTon;
           }
           catch (Exception ex) 
           {
               Logs.LogInfo("获取Ton list参数错误！", ex);
               return -1;
           }
       }
       /// <summary>
       /// The argument is matched against ton values, not keys, and only dicRHSTon is searched. For
       /// example, 12 matches keys 14, 15 and 16 and gives [14, 16], while 20 gives [24, 25].
       /// </summary>
       public static List<int> funGetHPByTon(int intPressure) 
       {
           List<int> lstResult = new List<int>();
           try
           {

               int intMinHP = 0;
               int intMaxHP = 0;

               foreach (KeyValuePair<int, int> item in dicRHSTon)
               {
                   // Zero marks "not yet set", which works because every key in the table is
                   // positive. The min and max checks make the result independent of enumeration
                   // order.
                   if (item.Value == intPressure)
                   {
                       //最小值
                       if (intMinHP == 0)
                           intMinHP = item.Key;
                       else
                       {
                           if (intMinHP > item.Key)
                               intMinHP = item.Key;
                       }

                       //最大值
                       if (intMaxHP == 0)
                           intMaxHP = item.Key;
                       else
                       {
                           if (intMaxHP < item.Key)
                               intMaxHP = item.Key;
                       }
                   }
               }
               // A ton value with no match gives [0, 0]. If an exception is thrown before these
               // adds, the list comes back empty.
               lstResult.Add(intMinHP);
               lstResult.Add(intMaxHP);
           }
           catch (Exception ex) 
           {
               Logs.LogInfo("获取Ton list参数错误！", ex);
           } 
           return lstResult;
       }
    }
}
