namespace HellWarriors.Enum
{
    // DictUnlock ids (3 is the wuxian level)
    public static class EnumUnlockId
    {
        public const int OPEN_JINGJI_SYSTEM = 1;
        public const int OPEN_SHANGCHENG_SYSTEM = 2;
    }
}
