/*
 * A serializable pair of a language code and its display text, both settable after construction.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 语言配置项：代码(name属性)与显示文字
    /// </summary>
    [Serializable]
    public class Languages
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public Languages(string code, string name)
        {
            this.Code = code;
            this.Name = name;
        }
    }
}
