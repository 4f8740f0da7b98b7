namespace HellWarriors.Enum
{
    // DictProp ids of the props the code names
    public static class EnumProp
    {
        public const int gold = 1;
        public const int Gold = gold;
        public const int GOLD = gold;
        public const int Jinbi = gold;
        public const int JINBI_ID = gold;
        public const int item = gold;
        public const int zuanshi = 2;
        public const int Zuanshi = zuanshi;
        public const int ZUANSHI = zuanshi;
        public const int DIAMOND = zuanshi;
        public const int zuanshi_bangding = zuanshi;
        public const int ZUANSHI_ID = zuanshi;
        public const int mianbao = 3;
        public const int MIANBAO = mianbao;
        public const int Power = mianbao;
        public const int energy = mianbao;
        public const int Speed = mianbao;
        public const int xunzhang = 4;
        public const int yuanlichipian = 5;
        public const int yuanlisuipian = yuanlichipian;
        public const int YUANLISUIPIAN = yuanlichipian;
        // 6 is the monthly card (ShangchengView's recharge propId == 6)
        public const int Yaoshi = 7;
        public const int b101 = 8; // heian
        public const int b102 = 9; // huoba
        // the first item id: MijiView's cheat adds every prop from it on
        public const int rmb = 10;
        public const int putongshengjishi = 11;
        public const int itemLvupMaterial = putongshengjishi;
    }
}
