/*
 * A flat record in which all sixteen properties are strings, including group number, date-time and
 * address. Any numeric or date conversion falls to the code that fills or reads it.
 */
using System;

namespace Model
{
    public class FaultSystemXDLEntity
    {
        public string GroupNo { get; set; }
        public string DateTime { get; set; }
        public string Address { get; set; }
        public string TotalTon { get; set; }
        public string Type { get; set; }
        public string ODUQty { get; set; }
        public string IDUQty { get; set; }
        public string QtyIDUON { get; set; }
        public string Mode { get; set; }
        public string Defrosting { get; set; }
        public string OilReturn { get; set; }
        public string T4 { get; set; }
        public string Tc { get; set; }
        public string MinDSH { get; set; }
        public string SystemHP { get; set; }
        public string Portcheck { get; set; }
    }
}
