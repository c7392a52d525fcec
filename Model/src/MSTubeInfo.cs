/*
 * A serializable record linking an MS number, address and two T2B readings to a second address and
 * its two readings, plus an integer flag and a result string.
 */
using System;

namespace Model
{
    [Serializable]
    public class MSTubeInfo
    {
        public string MSNumber { get; set; }
        public int OverFlag { get; set; }
        public string MSIDUAddress { get; set; }
        public string IDUT2B1 { get; set; }
        public string IDUT2B2 { get; set; }
        public string ToMSIDUAddress { get; set; }
        public string ToIDUT2B1 { get; set; }
        public string ToIDUT2B2 { get; set; }
        public string ToResult { get; set; }
    }
}
