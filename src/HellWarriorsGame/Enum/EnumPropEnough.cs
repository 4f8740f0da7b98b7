namespace HellWarriors.Enum
{
	// Page of a Huodong item's m_ctrl_condition
	public enum EnumPropEnough
	{
		enough,
		lack,
	}
}
