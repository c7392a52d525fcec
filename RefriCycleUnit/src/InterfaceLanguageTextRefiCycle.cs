/*
 * Declares the calls a host makes on a refrigerant cycle control: apply a language table, step to
 * the next unit, and toggle automatic switching.
 */
using System.Collections;

namespace RefriCycleUnit
{
    /// <summary>
    /// 冷媒循环图控件的多语言与快捷键接口
    /// </summary>
    public interface InterfaceLanguageTextRefiCycle
    {
        void SetLanguageValue(Hashtable ht);

        void PicBoxClick();

        void autoSwitchWClick();
    }
}
