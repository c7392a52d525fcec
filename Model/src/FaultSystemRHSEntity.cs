/*
 * A flat record of system readings in which GroupNo and Address are int and DateTime is
 * System.DateTime. Every other property is a string, so numeric parsing of those values falls to
 * whoever fills or reads them.
 */
using System;

namespace Model
{
    public class FaultSystemRHSEntity
    {
        public int GroupNo { get; set; }
        /// <summary>
        /// Typed as System.DateTime rather than string, so it holds DateTime.MinValue until
        /// assigned.
        /// </summary>
        public DateTime DateTime { get; set; }
        public int Address { get; set; }
        public string TotalTon { get; set; }
        public string Type { get; set; }
        public string ODUQty { get; set; }
        public string IDUQty { get; set; }
        public string QtyIDUON { get; set; }
        public string Mode { get; set; }
        public string Defrosting { get; set; }
        public string OilReturn { get; set; }
        public string Preheat { get; set; }
        public string Shortrefrigerantsignal { get; set; }
        public string Overconnected { get; set; }
        public string T4 { get; set; }
        public string Tc { get; set; }
        public string Tcs { get; set; }
        public string Te { get; set; }
        public string Tes { get; set; }
        public string MinDSH { get; set; }
        public string Portcheck { get; set; }
        public string ODUfanstatic { get; set; }
        public string SilentState { get; set; }

    }
}
