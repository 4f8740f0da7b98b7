namespace HellWarriorsBase.Table
{
    // Cheat ids of RequestCheats (the server reads them too)
    public static class CheatsFilter
    {
        public const int ADD_PROP = 1;
        public const int prop = ADD_PROP;
        public const int CLEAR_PLAYER = 2;
        public const int deleteData = CLEAR_PLAYER;
        public const int PASS_LEVEL = 3;
        public const int newChapter = PASS_LEVEL;
        public const int ANSWER_QUESTION = 4;
    }
}
