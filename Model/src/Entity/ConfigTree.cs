/*
 * A serializable set of auto-properties for one node: an address, a header flag, three Model.Enum
 * model values, counts, several integer status values and a text label. There is no logic, so
 * every value is whatever a caller assigns.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// Marked serializable so the runtime's binary serialization can write instances, which makes
    /// renaming or retyping a property change the stored shape.
    /// </summary>
    [Serializable]
    public class ConfigTree
    {
        public int address { get; set; }

        public bool isHeader { get; set; }

        public Enum.E_InDoorModel InDoorEnum { get; set; }

        public Enum.E_OutDoorModel OutDoorEnum { get; set; }

        public Enum.E_SystemModel SystemModelEnum { get; set; }

        public int HPint { get; set; }

        public int TonInt { get; set; }
        public int MSNum { get; set; }

        public int ODUNum { get; set; }
        public int IDUNum { get; set; }

        public Enum.E_RunModel RunModelEnum { get; set; }

        public int DefrostingInt { get; set; }

        public int ReoilInt { get; set; }

        public int Preheat1Int { get; set; }

        public int Preheat2Int { get; set; }

        public string Node1Text { get; set; }
    }
}
