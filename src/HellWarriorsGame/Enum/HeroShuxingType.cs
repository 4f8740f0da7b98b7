namespace HellWarriors.Enum
{
    // Page of YongbingShuxing's ctrl_fight (its args[0])
    public static class HeroShuxingType
    {
        /// <summary>
        /// Passed as args[0] to YongbingShuxingView, which selects this page.
        /// </summary>
        public const int FENGLINHUOSHAN = 1;
    }
}
