/*
 * Holds two fixed lookup tables that map an integer reading to a value, and a method that picks
 * one table by a type string. subInitMSPar fills both static dictionaries and must run once before
 * funGetMSTpsProperty; a lookup into an empty table fails and yields -1000. funGetMSTpsProperty
 * clamps the reading to the top key it uses for that table and reads the exact entry, with no
 * interpolation. For an unknown type or any lookup failure it returns -1000 and logs the failure.
 */
using System;
using System.Collections.Generic;
using CommonUnit;
using BLL;
using Model;

namespace BLL
{
    /// <summary>
    /// Static-only helper. Both tables are shared process-wide, so every caller reads the same data
    /// once subInitMSPar has run.
    /// </summary>
    class clsMSFind
    {
        /// <summary>
        /// Keys 0 to 255 with values from -40 to 34 that never decrease and rise by at most 1 per
        /// key. funGetMSTpsProperty reads it for the "LOW" type.
        /// </summary>
        private static Dictionary<int, double> dicTps3 = new Dictionary<int, double>();
        /// <summary>
        /// Keys 0 to 45 with values from -30 to 70 that never decrease. funGetMSTpsProperty reads
        /// it for the "HIGT" type. Values here climb much faster, by up to 7 per key near the
        /// start.
        /// </summary>
        private static Dictionary<int, double> dicTps12 = new Dictionary<int, double>();

        /// <summary>
        /// Fills both tables with Add. A second call fails at the first duplicate key, 0, with
        /// ArgumentException, which the catch below logs. The tables then keep the contents from
        /// the first call.
        /// </summary>
        public static void subInitMSPar()
        {
            // An exception here is logged and not rethrown, so the caller gets no signal of
            // whether the tables are complete.
            try
            {
                // Keys 0 to 7 share the lowest value, so any reading in that range returns -40.
                dicTps3.Add(0, -40.0000);
                dicTps3.Add(1, -40.0000);
                dicTps3.Add(2, -40.0000);
                dicTps3.Add(3, -40.0000);
                dicTps3.Add(4, -40.0000);
                dicTps3.Add(5, -40.0000);
                dicTps3.Add(6, -40.0000);
                dicTps3.Add(7, -40.0000);
                // From key 8 to 19 the value rises by exactly 1 per key: 8 gives -39 and 19 gives
                // -28.
                dicTps3.Add(8, -39.0000);
                dicTps3.Add(9, -38.0000);
                dicTps3.Add(10, -37.0000);
                dicTps3.Add(11, -36.0000);
                dicTps3.Add(12, -35.0000);
                dicTps3.Add(13, -34.0000);
                dicTps3.Add(14, -33.0000);
                dicTps3.Add(15, -32.0000);
                dicTps3.Add(16, -31.0000);
                dicTps3.Add(17, -30.0000);
                dicTps3.Add(18, -29.0000);
                dicTps3.Add(19, -28.0000);
                // From key 20 the steps shrink to a mix of 0.5 and 1: 20 gives -27.5, 21 gives -27
                // and 22 gives -26.
                dicTps3.Add(20, -27.5000);
                dicTps3.Add(21, -27.0000);
                dicTps3.Add(22, -26.0000);
                dicTps3.Add(23, -25.0000);
                dicTps3.Add(24, -24.0000);
                dicTps3.Add(25, -23.5000);
                dicTps3.Add(26, -23.0000);
                dicTps3.Add(27, -22.0000);
                dicTps3.Add(28, -21.5000);

                dicTps3.Add(29, -21.0000);
                dicTps3.Add(30, -20.0000);
                dicTps3.Add(31, -19.5000);
                dicTps3.Add(32, -19.0000);
                dicTps3.Add(33, -18.0000);
                dicTps3.Add(34, -17.5000);
                dicTps3.Add(35, -17.0000);
                dicTps3.Add(36, -16.5000);
                dicTps3.Add(37, -16.0000);
                dicTps3.Add(38, -15.0000);
                dicTps3.Add(39, -14.5000);
                dicTps3.Add(40, -14.0000);
                dicTps3.Add(41, -13.5000);
                dicTps3.Add(42, -13.0000);
                dicTps3.Add(43, -12.5000);
                dicTps3.Add(44, -12.0000);
                dicTps3.Add(45, -11.5000);
                dicTps3.Add(46, -11.0000);
                dicTps3.Add(47, -10.5000);
                dicTps3.Add(48, -10.0000);
                dicTps3.Add(49, -9.5000);
                dicTps3.Add(50, -9.0000);
                dicTps3.Add(51, -8.5000);
                dicTps3.Add(52, -8.0000);
                dicTps3.Add(53, -7.5000);
                dicTps3.Add(54, -7.0000);
                dicTps3.Add(55, -6.5000);
                dicTps3.Add(56, -6.0000);
                dicTps3.Add(57, -5.5000);
                dicTps3.Add(58, -5.0000);
                // From here adjacent keys can share a value, as 58 and 59 both give -5. The
                // mapping is not one-to-one, so a value cannot be turned back into a single key.
                dicTps3.Add(59, -5.0000);

                dicTps3.Add(60, -4.5000);
                dicTps3.Add(61, -4.0000);
                dicTps3.Add(62, -3.5000);
                dicTps3.Add(63, -3.0000);
                dicTps3.Add(64, -2.5000);
                dicTps3.Add(65, -2.0000);
                dicTps3.Add(66, -2.0000);
                dicTps3.Add(67, -1.5000);
                dicTps3.Add(68, -1.0000);
                dicTps3.Add(69, -0.5000);
                dicTps3.Add(70, 0.0000);
                dicTps3.Add(71, 0.0000);
                dicTps3.Add(72, 0.5000);
                dicTps3.Add(73, 1.0000);
                dicTps3.Add(74, 1.0000);
                dicTps3.Add(75, 1.5000);
                dicTps3.Add(76, 2.0000);
                dicTps3.Add(77, 2.5000);
                dicTps3.Add(78, 3.0000);
                dicTps3.Add(79, 3.5000);
                dicTps3.Add(80, 3.5000);
                dicTps3.Add(81, 4.0000);
                dicTps3.Add(82, 4.0000);
                dicTps3.Add(83, 4.5000);
                dicTps3.Add(84, 5.0000);
                dicTps3.Add(85, 5.0000);
                dicTps3.Add(86, 5.5000);
                dicTps3.Add(87, 6.0000);
                dicTps3.Add(88, 6.0000);
                dicTps3.Add(89, 6.5000);
                dicTps3.Add(90, 7.0000);
                dicTps3.Add(91, 7.0000);
                dicTps3.Add(92, 7.5000);
                dicTps3.Add(93, 8.0000);
                dicTps3.Add(94, 8.0000);
                dicTps3.Add(95, 8.5000);
                dicTps3.Add(96, 9.0000);
                dicTps3.Add(97, 9.0000);
                dicTps3.Add(98, 9.5000);
                dicTps3.Add(99, 10.0000);
                dicTps3.Add(100, 10.0000);
                dicTps3.Add(101, 10.5000);
                dicTps3.Add(102, 11.0000);
                dicTps3.Add(103, 11.0000);
                dicTps3.Add(104, 11.5000);
                dicTps3.Add(105, 11.5000);
                dicTps3.Add(106, 12.0000);
                dicTps3.Add(107, 12.0000);
                dicTps3.Add(108, 12.5000);
                dicTps3.Add(109, 13.0000);
                dicTps3.Add(110, 13.0000);
                dicTps3.Add(111, 13.5000);
                dicTps3.Add(112, 13.5000);
                dicTps3.Add(113, 14.0000);
                dicTps3.Add(114, 14.0000);
                dicTps3.Add(115, 14.5000);
                dicTps3.Add(116, 15.0000);
                dicTps3.Add(117, 15.0000);
                dicTps3.Add(118, 15.5000);
                dicTps3.Add(119, 15.5000);
                dicTps3.Add(120, 16.0000);
                dicTps3.Add(121, 16.0000);
                dicTps3.Add(122, 16.5000);
                dicTps3.Add(123, 16.5000);
                dicTps3.Add(124, 17.0000);
                dicTps3.Add(125, 17.0000);
                dicTps3.Add(126, 17.5000);
                dicTps3.Add(127, 18.0000);
                dicTps3.Add(128, 18.0000);
                dicTps3.Add(129, 18.5000);
                dicTps3.Add(130, 18.5000);
                dicTps3.Add(131, 19.0000);
                dicTps3.Add(132, 19.0000);
                dicTps3.Add(133, 19.5000);
                dicTps3.Add(134, 19.5000);
                dicTps3.Add(135, 20.0000);
                dicTps3.Add(136, 20.0000);
                dicTps3.Add(137, 20.5000);
                dicTps3.Add(138, 20.5000);
                dicTps3.Add(139, 21.0000);
                dicTps3.Add(140, 21.0000);
                dicTps3.Add(141, 21.5000);
                dicTps3.Add(142, 21.5000);
                dicTps3.Add(143, 22.0000);
                dicTps3.Add(144, 22.0000);
                // Some values now span three keys; 143, 144 and 145 all give 22.
                dicTps3.Add(145, 22.0000);
                dicTps3.Add(146, 22.5000);
                dicTps3.Add(147, 22.5000);
                dicTps3.Add(148, 23.0000);
                dicTps3.Add(149, 23.0000);
                dicTps3.Add(150, 23.5000);
                dicTps3.Add(151, 23.5000);
                dicTps3.Add(152, 24.0000);
                dicTps3.Add(153, 24.0000);
                dicTps3.Add(154, 24.5000);
                dicTps3.Add(155, 24.5000);
                dicTps3.Add(156, 25.0000);
                dicTps3.Add(157, 25.0000);
                dicTps3.Add(158, 25.0000);
                dicTps3.Add(159, 25.5000);
                dicTps3.Add(160, 25.5000);
                dicTps3.Add(161, 26.0000);
                dicTps3.Add(162, 26.0000);
                dicTps3.Add(163, 26.5000);
                dicTps3.Add(164, 26.5000);
                dicTps3.Add(165, 27.0000);
                dicTps3.Add(166, 27.0000);
                dicTps3.Add(167, 27.0000);
                dicTps3.Add(168, 27.5000);
                dicTps3.Add(169, 27.5000);
                dicTps3.Add(170, 28.0000);
                dicTps3.Add(171, 28.0000);
                dicTps3.Add(172, 28.0000);
                dicTps3.Add(173, 28.5000);
                dicTps3.Add(174, 28.5000);
                dicTps3.Add(175, 29.0000);
                dicTps3.Add(176, 29.0000);
                dicTps3.Add(177, 29.0000);
                dicTps3.Add(178, 29.5000);
                dicTps3.Add(179, 29.5000);
                dicTps3.Add(180, 30.0000);
                dicTps3.Add(181, 30.0000);
                dicTps3.Add(182, 30.0000);
                dicTps3.Add(183, 30.5000);
                dicTps3.Add(184, 30.5000);
                dicTps3.Add(185, 31.0000);
                dicTps3.Add(186, 31.0000);
                dicTps3.Add(187, 31.0000);
                dicTps3.Add(188, 31.5000);
                dicTps3.Add(189, 31.5000);
                dicTps3.Add(190, 32.0000);
                dicTps3.Add(191, 32.0000);
                dicTps3.Add(192, 32.0000);
                dicTps3.Add(193, 32.5000);
                dicTps3.Add(194, 32.5000);
                dicTps3.Add(195, 33.0000);
                dicTps3.Add(196, 33.0000);
                dicTps3.Add(197, 33.0000);
                dicTps3.Add(198, 33.5000);
                dicTps3.Add(199, 33.5000);
                // Every key from 200 to 255 holds 34. funGetMSTpsProperty clamps LOW readings
                // above 200 to 200, which returns the same 34 that any higher key would.
                dicTps3.Add(200, 34.0000);
                dicTps3.Add(201, 34.0000);
                dicTps3.Add(202, 34.0000);
                dicTps3.Add(203, 34.0000);
                dicTps3.Add(204, 34.0000);
                dicTps3.Add(205, 34.0000);
                dicTps3.Add(206, 34.0000);
                dicTps3.Add(207, 34.0000);
                dicTps3.Add(208, 34.0000);
                dicTps3.Add(209, 34.0000);
                dicTps3.Add(210, 34.0000);
                dicTps3.Add(211, 34.0000);
                dicTps3.Add(212, 34.0000);
                dicTps3.Add(213, 34.0000);
                dicTps3.Add(214, 34.0000);
                dicTps3.Add(215, 34.0000);
                dicTps3.Add(216, 34.0000);
                dicTps3.Add(217, 34.0000);
                dicTps3.Add(218, 34.0000);
                dicTps3.Add(219, 34.0000);
                dicTps3.Add(220, 34.0000);
                dicTps3.Add(221, 34.0000);
                dicTps3.Add(222, 34.0000);
                dicTps3.Add(223, 34.0000);
                dicTps3.Add(224, 34.0000);
                dicTps3.Add(225, 34.0000);
                dicTps3.Add(226, 34.0000);
                dicTps3.Add(227, 34.0000);
                dicTps3.Add(228, 34.0000);
                dicTps3.Add(229, 34.0000);
                dicTps3.Add(230, 34.0000);
                dicTps3.Add(231, 34.0000);
                dicTps3.Add(232, 34.0000);
                dicTps3.Add(233, 34.0000);
                dicTps3.Add(234, 34.0000);
                dicTps3.Add(235, 34.0000);
                dicTps3.Add(236, 34.0000);
                dicTps3.Add(237, 34.0000);
                dicTps3.Add(238, 34.0000);
                dicTps3.Add(239, 34.0000);
                dicTps3.Add(240, 34.0000);
                dicTps3.Add(241, 34.0000);
                dicTps3.Add(242, 34.0000);
                dicTps3.Add(243, 34.0000);
                dicTps3.Add(244, 34.0000);
                dicTps3.Add(245, 34.0000);
                dicTps3.Add(246, 34.0000);
                dicTps3.Add(247, 34.0000);
                dicTps3.Add(248, 34.0000);
                dicTps3.Add(249, 34.0000);
                dicTps3.Add(250, 34.0000);
                dicTps3.Add(251, 34.0000);
                dicTps3.Add(252, 34.0000);
                dicTps3.Add(253, 34.0000);
                dicTps3.Add(254, 34.0000);
                dicTps3.Add(255, 34.0000);

                // Keys 0 to 2 share the lowest value, -30.
                dicTps12.Add(0, -30.0000);
                dicTps12.Add(1, -30.0000);
                dicTps12.Add(2, -30.0000);
                dicTps12.Add(3, -28.0000);
                // Between keys 3 and 6 the steps are the largest in either table: 3 gives -28, 4
                // gives -21, 5 gives -14 and 6 gives -8.
                dicTps12.Add(4, -21.0000);
                dicTps12.Add(5, -14.0000);
                dicTps12.Add(6, -8.0000);
                dicTps12.Add(7, -3.0000);
                // Key 8 holds the only fractional value in this table, 1.5. From key 9 onward the
                // steps are at most 4 per key.
                dicTps12.Add(8, 1.5000);
                dicTps12.Add(9, 6.0000);
                dicTps12.Add(10, 10.0000);
                dicTps12.Add(11, 14.0000);
                dicTps12.Add(12, 17.0000);
                dicTps12.Add(13, 20.0000);
                dicTps12.Add(14, 22.0000);
                dicTps12.Add(15, 24.0000);
                dicTps12.Add(16, 27.0000);
                dicTps12.Add(17, 29.0000);
                dicTps12.Add(18, 32.0000);
                dicTps12.Add(19, 33.0000);
                dicTps12.Add(20, 36.0000);
                dicTps12.Add(21, 38.0000);
                dicTps12.Add(22, 39.0000);
                dicTps12.Add(23, 40.0000);
                dicTps12.Add(24, 42.0000);
                dicTps12.Add(25, 44.0000);
                dicTps12.Add(26, 46.0000);
                dicTps12.Add(27, 47.0000);
                dicTps12.Add(28, 49.0000);
                dicTps12.Add(29, 50.0000);
                dicTps12.Add(30, 51.0000);
                dicTps12.Add(31, 53.0000);
                dicTps12.Add(32, 54.0000);
                dicTps12.Add(33, 55.0000);
                dicTps12.Add(34, 57.0000);
                dicTps12.Add(35, 58.0000);
                dicTps12.Add(36, 59.0000);
                dicTps12.Add(37, 60.0000);
                dicTps12.Add(38, 61.0000);
                dicTps12.Add(39, 62.0000);
                dicTps12.Add(40, 64.0000);
                dicTps12.Add(41, 65.0000);
                dicTps12.Add(42, 66.0000);
                dicTps12.Add(43, 67.0000);
                dicTps12.Add(44, 68.0000);
                // The last key is 45. funGetMSTpsProperty clamps HIGT readings above 45 to this
                // entry, so any such reading returns 70.
                dicTps12.Add(45, 70.0000);

            }
            catch (Exception ex)
            {
                // Logs the failure with the exception and leaves whatever keys were added before
                // it in place.
                CommonUnit.LogUnit.Logs.LogInfo("初始MS list参数表出错！", ex);
            }
        }


        /// <summary>
        /// Returns the table value for intPressure, choosing dicTps12 for "HIGT" and dicTps3 for
        /// "LOW". The value -1000 marks an unknown type or a failed lookup, so callers must test
        /// for it before using the result.
        /// </summary>
        public static float funGetMSTpsProperty(int intPressure, string strPressureType)
        {
            try
            {
                // The sentinel -1000 lies below every entry in both tables, whose lowest value is
                // -40, so it cannot be mistaken for a real entry.
                float fpa_temp = -1000;

                // The match is exact and case-sensitive, so "low" or "High" fall to the default
                // branch.
                switch (strPressureType)
                {
                    case "HIGT":
                        // Readings above 45 clamp to 45, so 60 reads dicTps12[45] and returns 70.
                        // There is no lower clamp; a negative reading has no key and throws
                        // KeyNotFoundException, which the catch below handles.
                        if (intPressure > 45) intPressure = 45;
                        fpa_temp = (float)dicTps12[intPressure];
                        break;
                    case "LOW":
                        if (intPressure > 200) intPressure = 200;
                        // Example: 100 returns 10, and 250 clamps to 200 and returns 34. A
                        // negative reading throws as in the HIGT branch.
                        fpa_temp = (float)dicTps3[intPressure];
                        break;
                    default:
                        // An unrecognized type leaves the sentinel in place and never touches
                        // either table.
                        fpa_temp = -1000;
                        break;
                }

                return fpa_temp;
            }
            catch (Exception e)
            {
                // Reached on a missing key, either from a negative reading or because subInitMSPar
                // has not filled the tables yet. The error is logged and the sentinel is returned
                // instead of rethrowing.
                CommonUnit.LogUnit.Logs.LogInfo("获取MS list参数错误！", e);
                return -1000;
            }
        }
    }
}
