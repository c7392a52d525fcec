/*
 * Shows every MS box of a heat-recovery system in one label: a heading line for each MS, then its
 * values two per line, read by property name from each MSEntity. The MS at address 0 lists ten
 * parameters; every other MS lists four.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Model.Entity;

namespace RefriSystemUnit.MS
{
    /// <summary>
    /// 热回收系统的MS(模式切换)箱：依次显示各MS的数值
    /// </summary>
    public class RHS_MS : RefriSysUnitW
    {
        //MS0的参数；MS1、MS2只有低压、温度、膨胀阀与旁通阀
        private static readonly string[] ms0Params = { "MHP1", "MHP2", "MLP2", "MTM1", "MTM2", "MTM3", "MEXV", "MSVP", "MSVMC", "MSVME" };
        private static readonly string[] msParams = { "MLP2", "MTM3", "MEXV", "MSVP" };

        /// <summary>
        /// The base receives the ten-name list, so the inherited single-entity SetValues shows that
        /// full set.
        /// </summary>
        public RHS_MS()
            : base(ms0Params)
        {
        }

        /// <summary>
        /// 显示本系统全部MS的数值
        /// </summary>
        public void SetValues(List<MSEntity> msList, string title)
        {
            StringBuilder sb = new StringBuilder();
            foreach (MSEntity ms in msList)
            {
                // Address is zero-based in the heading, so address 0 is labelled "MS1" and address
                // 1 is labelled "MS2".
                sb.AppendLine("MS" + (ms.Address + 1));
                sb.Append(ValueText(ms, ms.Address == 0 ? ms0Params : msParams));
            }
            titleLbl.Text = title;
            valueLbl.Text = sb.ToString();
        }
    }
}
