/*
 * A serializable code and name pair with no parameterless constructor, so both values are supplied
 * on creation.
 */
using System;

namespace Model.Entity
{
    [Serializable]
    public class SystemModel
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public SystemModel(string code, string name)
        {
            this.Code = code;
            this.Name = name;
        }
    }
}
