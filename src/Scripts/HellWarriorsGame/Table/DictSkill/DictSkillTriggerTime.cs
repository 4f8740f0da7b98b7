/*
 * Declares no members of its own; all its columns come from Core.DictTableBase.
 */
using UnityEngine;

namespace HellWarriorsBase.Table
{
	public class DictSkillTriggerTime : Core.DictTableBase
	{
	}
}
