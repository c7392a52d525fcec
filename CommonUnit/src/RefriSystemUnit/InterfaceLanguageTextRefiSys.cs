/*
 * The contract for refrigerant diagram controls to take their texts from a language Hashtable.
 */
using System.Collections;

namespace RefriSystemUnit
{
    /// <summary>
    /// 冷媒系统图控件的多语言接口
    /// </summary>
    public interface InterfaceLanguageTextRefiSys
    {
        void SetLanguageValue(Hashtable ht);
    }
}
