/*
 * Holds two static lookup tables that turn an INV3 value into a paired number: one table for type
 * 1 and one for type 2. subInitCFPar fills both tables at start-up, and funGetINV3Property reads
 * them afterwards. A lookup made before initialisation finds empty tables and returns 0. Keys
 * missing from the chosen table, and any type other than 1 or 2, also give 0.
 */
using System;
using System.Collections.Generic;
using DAL;
using CommonUnit.LogUnit;
using Model.Enum;
using Model;
using Model.Entity;

namespace BLL
{
    public class clsCF3Find
    {
        /// <summary>
        /// Type-1 table. Keys 34 to 42 come in groups of three consecutive keys, and each group
        /// maps to a value 2 higher than the group before: 34–36 → 20, 37–39 → 22, 40–42 → 24.
        /// </summary>
        private static Dictionary<int, int> dicINV1CF = new Dictionary<int, int>();
        /// <summary>
        /// Type-2 table. It continues the same step from key 43, three keys per value and +2 per
        /// group, from 43–45 → 26 up to 145–147 → 94. Key 148 stands alone with 96. The two tables
        /// share no key.
        /// </summary>
        private static Dictionary<int, int> dicRERCF = new Dictionary<int, int>();

        /// <summary>
        /// Dictionary.Add throws on a key that is already present. A second call therefore stops at
        /// its first Add, logs through the catch below, and leaves both tables as the first call
        /// filled them.
        /// </summary>
        public static void subInitCFPar()
        {
            try
            {
                dicINV1CF.Add(34, 20);
                dicINV1CF.Add(35, 20);
                dicINV1CF.Add(36, 20);

                dicINV1CF.Add(37, 22);
                dicINV1CF.Add(38, 22);
                dicINV1CF.Add(39, 22);

                dicINV1CF.Add(40, 24);
                dicINV1CF.Add(41, 24);
                dicINV1CF.Add(42, 24);

                dicRERCF.Add(43, 26);
                dicRERCF.Add(44, 26);
                dicRERCF.Add(45, 26);
                dicRERCF.Add(46, 28);
                dicRERCF.Add(47, 28);
                dicRERCF.Add(48, 28);
                dicRERCF.Add(49, 30);
                dicRERCF.Add(50, 30);
                dicRERCF.Add(51, 30);
                dicRERCF.Add(52, 32);
                dicRERCF.Add(53, 32);
                dicRERCF.Add(54, 32);
                dicRERCF.Add(55, 34);
                dicRERCF.Add(56, 34);
                dicRERCF.Add(57, 34);
                dicRERCF.Add(58, 36);
                dicRERCF.Add(59, 36);
                dicRERCF.Add(60, 36);
                dicRERCF.Add(61, 38);
                dicRERCF.Add(62, 38);
                dicRERCF.Add(63, 38);
                dicRERCF.Add(64, 40);
                dicRERCF.Add(65, 40);
                dicRERCF.Add(66, 40);
                dicRERCF.Add(67, 42);
                dicRERCF.Add(68, 42);
                dicRERCF.Add(69, 42);
                dicRERCF.Add(70, 44);
                dicRERCF.Add(71, 44);
                dicRERCF.Add(72, 44);
                dicRERCF.Add(73, 46);
                dicRERCF.Add(74, 46);
                dicRERCF.Add(75, 46);
                dicRERCF.Add(76, 48);
                dicRERCF.Add(77, 48);
                dicRERCF.Add(78, 48);
                dicRERCF.Add(79, 50);
                dicRERCF.Add(80, 50);
                dicRERCF.Add(81, 50);
                dicRERCF.Add(82, 52);
                dicRERCF.Add(83, 52);
                dicRERCF.Add(84, 52);
                dicRERCF.Add(85, 54);
                dicRERCF.Add(86, 54);
                dicRERCF.Add(87, 54);
                dicRERCF.Add(88, 56);
                dicRERCF.Add(89, 56);
                dicRERCF.Add(90, 56);
                dicRERCF.Add(91, 58);
                dicRERCF.Add(92, 58);
                dicRERCF.Add(93, 58);
                dicRERCF.Add(94, 60);
                dicRERCF.Add(95, 60);
                dicRERCF.Add(96, 60);
                dicRERCF.Add(97, 62);
                dicRERCF.Add(98, 62);
                dicRERCF.Add(99, 62);
                dicRERCF.Add(100, 64);
                dicRERCF.Add(101, 64);
                dicRERCF.Add(102, 64);
                dicRERCF.Add(103, 66);
                dicRERCF.Add(104, 66);
                dicRERCF.Add(105, 66);
                dicRERCF.Add(106, 68);
                dicRERCF.Add(107, 68);
                dicRERCF.Add(108, 68);
                dicRERCF.Add(109, 70);
                dicRERCF.Add(110, 70);
                dicRERCF.Add(111, 70);
                dicRERCF.Add(112, 72);
                dicRERCF.Add(113, 72);
                dicRERCF.Add(114, 72);
                dicRERCF.Add(115, 74);
                dicRERCF.Add(116, 74);
                dicRERCF.Add(117, 74);
                dicRERCF.Add(118, 76);
                dicRERCF.Add(119, 76);
                dicRERCF.Add(120, 76);
                dicRERCF.Add(121, 78);
                dicRERCF.Add(122, 78);
                dicRERCF.Add(123, 78);
                dicRERCF.Add(124, 80);
                dicRERCF.Add(125, 80);
                dicRERCF.Add(126, 80);
                dicRERCF.Add(127, 82);
                dicRERCF.Add(128, 82);
                dicRERCF.Add(129, 82);
                dicRERCF.Add(130, 84);
                dicRERCF.Add(131, 84);
                dicRERCF.Add(132, 84);
                dicRERCF.Add(133, 86);
                dicRERCF.Add(134, 86);
                dicRERCF.Add(135, 86);
                dicRERCF.Add(136, 88);
                dicRERCF.Add(137, 88);
                dicRERCF.Add(138, 88);
                dicRERCF.Add(139, 90);
                dicRERCF.Add(140, 90);
                dicRERCF.Add(141, 90);
                dicRERCF.Add(142, 92);
                dicRERCF.Add(143, 92);
                dicRERCF.Add(144, 92);
                dicRERCF.Add(145, 94);
                dicRERCF.Add(146, 94);
                dicRERCF.Add(147, 94);
                dicRERCF.Add(148, 96);
            }
            catch (Exception e)
            {
                Logs.LogInfo("初始inv3参数表出错！", e);
            }
        }

        /// <summary>
        /// 获取CF下的属性值
        /// </summary>
        /// <param name="INV3">INV3值</param>
        /// <param name="type">1-INV1  2-RER</param>
        /// <returns></returns>
        public static int funGetINV3Property(int INV3, int type)
        {
            try
            {
                int intP = 0;
                // Picks the table by type and checks ContainsKey before indexing, so a missing key
                // yields 0 rather than a KeyNotFoundException. Example: INV3 47 with type 2 gives
                // 28, while 47 with type 1 gives 0 because that key exists only in the type-2
                // table.
                switch (type)
                {
                    case 1:
                        if (dicINV1CF.ContainsKey(INV3))
                            intP = dicINV1CF[INV3];
                        break;
                    case 2:
                        if (dicRERCF.ContainsKey(INV3))
                            intP = dicRERCF[INV3];
                        break;
                    default:
                        intP = 0;
                        break;
                }
                return intP;
            }
            catch (Exception e)
            {
                Logs.LogInfo("获取Ton list参数错误！", e);
                // -1 is returned only when an exception reaches this catch, which keeps it apart
                // from the 0 that means "not found".
                return -1;
            }
        }
}
}
