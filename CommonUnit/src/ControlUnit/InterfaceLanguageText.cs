/*
 * Declares a single method through which implementing types receive language values as a
 * Hashtable.
 */
using System.Collections;

namespace CommonUnit.ControlUnit
{
	public interface InterfaceLanguageText
	{
		void SetLanguageValue(Hashtable ht);
	}
}
