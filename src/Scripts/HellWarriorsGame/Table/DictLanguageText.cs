/*
 * Adds no members; every column it exposes comes from Core.DictTableBase.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictLanguageText : Core.DictTableBase
	{
	}
}
