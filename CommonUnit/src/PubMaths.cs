/*
 * Converts raw readings passed as text into derived temperature-difference figures for display,
 * and checks values against limits. Each calculation parses its strings and applies its formula.
 * When PubParameterUnit.G_SystemConfig.CUnit is set to something other than "0", most of them
 * first run each reading through a PubMethodUnit conversion. They return the result as text, or
 * "--" when any step throws. The comparison helpers return true to flag a value outside its range,
 * and also return true when they fail. Both groups read the shared static configuration at the
 * moment they are called, so it must be loaded before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonUnit
{
    public static class PubMaths
    {
        #region 计算状态量

        /// <summary>
        /// sh=SGCG ‐ SGCJ
        /// </summary>
        /// <param name="temp_a">饱和高压</param>
        /// <param name="temp_b">饱和低压</param>
        /// <returns></returns>
        public static string GetACSH(string temp_a, string temp_b)
        {
            // Subtracts the second reading from the first with no unit handling: "12.5" and "3"
            // give "9.5". A null or non-numeric argument makes double.Parse throw, and the catch
            // turns that into "--". Parsing follows the current culture's number format.
            try
            {
                double SGCG = double.Parse(temp_a);
                double SGCJ = double.Parse(temp_b);
                double sh = SGCG - SGCJ;
                return sh.ToString();
            }
            catch (Exception e)
            {
                return "--";
            }
        }

        /// <summary>
        /// sh=SHH‐ SHL+ 1
        /// </summary>
        /// <param name="temp_a">温度过热度高值</param>
        /// <param name="temp_b">温度过热度低值</param>
        /// <returns></returns>
        public static string GetSSH(string temp_a, string temp_b, string temp_c)
        {
            try
            {
                double SHH = double.Parse(temp_a);
                double SHL = double.Parse(temp_b);
                double Tc = double.Parse(temp_c);
                double sh;
                // When CUnit is set and not "0", all three readings go through GetCelsiusByComp.
                // The difference plus one is then multiplied by 1.8 and formatted to two decimals.
                if (PubParameterUnit.G_SystemConfig.CUnit != null
                    && !PubParameterUnit.G_SystemConfig.CUnit.Equals("0"))
                {
                    SHH = PubMethodUnit.GetCelsiusByComp(SHH);
                    SHL = PubMethodUnit.GetCelsiusByComp(SHL);
                    Tc = PubMethodUnit.GetCelsiusByComp(Tc);
                    sh = (SHH - SHL + 1) * 1.8;
                    return sh.ToString("f2");
                }
                else
                {
                    // Otherwise the readings are used as given, with no fixed decimal format: SHH
                    // 10 and SHL 4 give 10 - 4 + 1 = "7".
                    sh = SHH - SHL + 1;
                    return sh.ToString();
                }


            }
            catch (Exception e)
            {
                return "--";
            }
        }

        /// <summary>
        /// dyc_Gr_d=round(dyc_Gr_d,0)
        /// </summary>
        /// <param name="temp_a">压比个数</param>
        /// <param name="temp_b">压缩机个数</param>
        /// <returns></returns>
        public static string DYCGRD(string temp_a, string temp_b)
        {
            try
            {
                double dyc_Gr_d = double.Parse(temp_a);
                double Gr_N = double.Parse(temp_b);
                // Rounds the difference to a whole number using Math.Round's default
                // round-half-to-even rule. So 5.6 - 2 = 3.6 gives "4", but 4.5 - 2 = 2.5 gives
                // "2".
                double gr = Math.Round(dyc_Gr_d - Gr_N, 0);

                return gr.ToString();
            }
            catch (Exception e)
            {
                return "--";
            }
        }

        /// <summary>
        /// 室内盘管高过热度为
        /// </summary>
        /// <param name="temp_T71">oHEX1</param>
        /// <param name="temp_T72">oHEX2</param>
        /// <param name="temp_T73">oHEX3</param>
        /// <param name="temp_Tc">Tc</param>
        /// <param name="inv_1">exFullStt1</param>
        /// <param name="inv_2">exFullStt2</param>
        /// <param name="inv_3">exFullStt3</param>
        /// <returns></returns>
        public static string GetDSH(string temp_T71, string temp_T72, string temp_T73, string temp_Tc, string inv_1, string inv_2, string inv_3)
        {
            try
            {
                double t71 = System.Convert.ToDouble(temp_T71);//电机1室内热交换器出口过热度
                double t72 = System.Convert.ToDouble(temp_T72);//电机2室内热交换器出口过热度
                double t73 = System.Convert.ToDouble(temp_T73);//电机3室内热交换器出口过热度
                double tc = System.Convert.ToDouble(temp_Tc);
                double inv1 = System.Convert.ToDouble(inv_1);//变频1运行频率
                double inv2 = System.Convert.ToDouble(inv_2);//变频2运行频率
                double inv3 = System.Convert.ToDouble(inv_3);//变频3运行频率
                // Only outlets whose inverter value is positive become candidates, and the second
                // and third also depend on PubParameterUnit.OutDoor_INV_Count. With inv1 50, inv2
                // 0, inv3 30 and a count of 3, the list holds t71 and t73.
                List<double> gxgrdLst = new List<double>();
                if (inv1 > 0) gxgrdLst.Add(t71);
                if (inv2 > 0 && PubParameterUnit.OutDoor_INV_Count >= 2) gxgrdLst.Add(t72);
                if (inv3 > 0 && PubParameterUnit.OutDoor_INV_Count >= 3) gxgrdLst.Add(t73);
                // When no inverter qualifies, the first outlet is used anyway, so a number is
                // produced whenever parsing succeeds.
                if (gxgrdLst.Count <= 0)
                {
                    return Math.Round(t71 - tc, 2).ToString();
                }
                else
                {
                    // Takes the highest candidate minus Tc, rounded to two decimals, with no unit
                    // conversion: t71 8, t73 12 and tc 5 give 12 - 5 = "7". With a count of 2, t73
                    // is left out and the result is "3".
                    return Math.Round(gxgrdLst.Max() - tc, 2).ToString();
                }
            }
            catch (Exception e)
            {
                return "--";
            }
        }

        /// <summary>
        /// 室内盘管高过热度为
        /// </summary>
        /// <param name="temp_T71">oHEX1</param>
        /// <param name="temp_T72">oHEX2</param>
        /// <param name="temp_T73">oHEX3</param>
        /// <param name="temp_Tc">Tc</param>
        /// <param name="inv_1">exFullStt1</param>
        /// <param name="inv_2">exFullStt2</param>
        /// <param name="inv_3">exFullStt3</param>
        /// <returns></returns>
        public static string GetSJPQGRD(string temp_T71, string temp_T72, string temp_T73, string temp_Tc, string inv_1, string inv_2, string inv_3)
        {
            try
            {
                double t71 = System.Convert.ToDouble(temp_T71);//电机1室内热交换器出口过热度
                double t72 = System.Convert.ToDouble(temp_T72);//电机2室内热交换器出口过热度
                double t73 = System.Convert.ToDouble(temp_T73);//电机3室内热交换器出口过热度
                double tc = System.Convert.ToDouble(temp_Tc);
                double inv1 = System.Convert.ToDouble(inv_1);//变频1运行频率
                double inv2 = System.Convert.ToDouble(inv_2);//变频2运行频率
                double inv3 = System.Convert.ToDouble(inv_3);//变频3运行频率
                // Picks candidates the same way as GetDSH, but takes the lowest one: with t71 8,
                // t73 12 and tc 5 the result is 8 - 5 = "3".
                List<double> sjpqgrdLst = new List<double>();
                if (inv1 > 0) sjpqgrdLst.Add(t71);
                if (inv2 > 0 && PubParameterUnit.OutDoor_INV_Count >= 2) sjpqgrdLst.Add(t72);
                if (inv3 > 0 && PubParameterUnit.OutDoor_INV_Count >= 3) sjpqgrdLst.Add(t73);
                if (sjpqgrdLst.Count <= 0)
                {
                    return Math.Round(t71 - tc, 2).ToString();
                }
                else
                {
                    return Math.Round(sjpqgrdLst.Min() - tc, 2).ToString();
                }
            }
            catch (Exception e)
            {
                return "--";
            }
        }

        /// <summary>
        /// 制冷室内机后过冷度
        /// </summary>
        /// <param name="temp_T2b"></param>
        /// <param name="temp_T2a"></param>
        /// <param name="temp_T1"></param>
        /// <returns></returns>
        public static string ZLSSJGRD(string temp_T2b, string temp_T2a, string temp_T1)
        {
            try
            {
                double t2b = double.Parse(temp_T2b);
                double t2a = double.Parse(temp_T2a);
                double t1 = double.Parse(temp_T1);
                if (PubParameterUnit.G_SystemConfig.CUnit != null
                    && !PubParameterUnit.G_SystemConfig.CUnit.Equals("0"))
                {
                    t2b = PubMethodUnit.GetCelsiusByComp(t2b);
                    t2a = PubMethodUnit.GetCelsiusByComp(t2a);
                    t1 = PubMethodUnit.GetCelsiusByComp(t1);
                    // After conversion, T1 is lowered by 6 and the smaller of it and T2a becomes
                    // the reference. Rounding happens before the 1.8 multiplication, so results in
                    // this branch move in steps of 1.8.
                    t1 = t1 - (2 * 3);
                    double ty = t2a > t1 ? t1 : t2a;
                    double result = Math.Round(t2b - ty, 0) * 1.8;
                    return result.ToString();
                }
                else
                {
                    // Example: T1 20 becomes 14, T2a 10 is smaller, so ty is 10, and T2b 16 gives
                    // "6". If T2a were 18, ty would be 14 and the result "2".
                    t1 = t1 - (2 * 3);
                    double ty = t2a > t1 ? t1 : t2a;
                    double result = Math.Round(t2b - ty, 0);
                    return result.ToString();
                }


            }
            catch (Exception e)
            {
                return "--";
            }
        }

        /// <summary>
        /// 制热室内机后过冷度
        /// </summary>
        /// <param name="temp_T1"></param>
        /// <param name="temp_Tc"></param>
        /// <param name="temp_T2a"></param>
        /// <returns></returns>
        public static string ZRSSJGLD(string temp_T1, string temp_Tc, string temp_T2a)
        {
            try
            {
                double t1 = double.Parse(temp_T1);
                double tc = double.Parse(temp_Tc);
                double t2a = double.Parse(temp_T2a);
                if (PubParameterUnit.G_SystemConfig.CUnit != null
                    && !PubParameterUnit.G_SystemConfig.CUnit.Equals("0"))
                {
                    t1 = PubMethodUnit.GetCelsiusByComp(t1);
                    tc = PubMethodUnit.GetCelsiusByComp(tc);
                    t2a = PubMethodUnit.GetCelsiusByComp(t2a);
                    // The reference is the larger of T1 + 6 and Tc - 4, and T2a is subtracted from
                    // it. As in ZLSSJGRD, the 1.8 factor is applied after whole-number rounding.
                    t1 = t1 + 6;
                    tc = tc - 4;
                    double t1c = t1 > tc ? t1 : tc;
                    double result = Math.Round(t1c - t2a, 0) * 1.8;
                    return result.ToString();
                }
                else
                {
                    // Example: T1 30 gives 36 and Tc 45 gives 41, so t1c is 41, and T2a 35 gives
                    // "6".
                    t1 = t1 + 6;
                    tc = tc - 4;
                    double t1c = t1 > tc ? t1 : tc;
                    double result = Math.Round(t1c - t2a, 0);
                    return result.ToString();
                }
            }
            catch (Exception e)
            {
                return "--";
            }
        }

        /// <summary>
        /// 制热室机用效用
        /// </summary>
        /// <param name="temp_Tc"></param>
        /// <param name="temp_T2a"></param>
        /// <param name="temp_T1"></param>
        /// <returns></returns>
        public static string ZRSJYXS(string temp_Tc, string temp_T2a, string temp_T1)
        {

            try
            {
                double tc = double.Parse(temp_Tc);
                double t2a = double.Parse(temp_T2a);
                double t1 = double.Parse(temp_T1);
                if (PubParameterUnit.G_SystemConfig.CUnit != null
                    && !PubParameterUnit.G_SystemConfig.CUnit.Equals("0"))
                {
                    // This branch uses GetCelsius rather than GetCelsiusByComp. The result is a
                    // ratio of two differences, so no 1.8 factor is applied.
                    tc = PubMethodUnit.GetCelsius(tc);
                    t2a = PubMethodUnit.GetCelsius(t2a);
                    t1 = PubMethodUnit.GetCelsius(t1);
                }
                // Both terms share the reference max(T1 + 6, Tc - 4). For Tc 45, T1 30 and T2a 35:
                // reference 41, bottom 6, top 11, result "0.55". A zero denominator returns "0"
                // instead of dividing.
                double bottom = Math.Max(t1 + 6, tc - 4) - t2a;
                double top = Math.Max(t1 + 6, tc - 4) - t1;
                if (top == 0) return "0";
                return Math.Round(bottom / top, 2).ToString();
            }
            catch (Exception e)
            {
                return "--";
            }
        }

        #endregion

        #region 比较方法

        /// <summary>
        /// 压力比较方法
        /// </summary>
        /// <param name="value"></param>
        /// <param name="MinPressure"></param>
        /// <param name="MaxPressure"></param>
        /// <returns></returns>
        public static bool PressureCompare(double value, double MinPressure, double MaxPressure)
        {
            try
            {
                //压力值要跟修正温度前的压力值进行比较
                if (PubParameterUnit.G_SystemConfig.CUnit != null
                    && int.Parse(PubParameterUnit.G_SystemConfig.CUnit) != 0)
                {
                    // When CUnit parses to a nonzero integer, the value is divided by 145 before
                    // the comparison, so 290 becomes 2. CUnit must parse with int.Parse here; a
                    // non-numeric setting throws, and the catch reports the value as out of range.
                    value = value / 145;
                }
                // Both bounds count as inside the range. A NaN value fails both comparisons and is
                // therefore reported as in range.
                if (value < MinPressure || value > MaxPressure)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return true;
            }
        }

        /// <summary>
        /// 温度比较方法
        /// </summary>
        /// <param name="value"></param>
        /// <param name="MinTemp"></param>
        /// <param name="MaxTemp"></param>
        /// <returns></returns>
        public static bool TemperatureCompare(double value, double MinTemp, double MaxTemp)
        {
            try
            {
                if (PubParameterUnit.G_SystemConfig.CUnit != null
                    && int.Parse(PubParameterUnit.G_SystemConfig.CUnit) != 0)
                {
                    // With a nonzero CUnit the value is converted by GetCelsius, so MinTemp and
                    // MaxTemp must be in the converted scale. A CUnit that does not parse as an
                    // integer makes the method return true.
                    value = PubMethodUnit.GetCelsius(value);
                }
                if (value < MinTemp || value > MaxTemp)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return true;
            }
        }

        /// <summary>
        /// 个数比较方法
        /// </summary>
        /// <param name="value"></param>
        /// <param name="MinNum"></param>
        /// <param name="MaxNum"></param>
        /// <returns></returns>
        public static bool NumberCompare(double value, double MinNum, double MaxNum)
        {
            try
            {
                // No unit handling. The bounds are inclusive, and NaN yields false.
                if (value < MinNum || value > MaxNum)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return true;
            }
        }

        /// <summary>
        /// 错误代码比较方法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool CheckErrorCode(string str)
        {
            // Returns true only for a string that looks like a real code. Null, empty, "00", "000"
            // and the "--" placeholder the calculations above return on failure all give false.
            // Matching is exact and case-sensitive, so " 00" or "0" count as codes.
            if (str == null)
                return false;
            else if (str == "")
                return false;
            else if (str == "00")
                return false;
            else if (str == "--")
                return false;
            else if (str == "000")
                return false;
            else
                return true;
        }
        #endregion
    }
}
