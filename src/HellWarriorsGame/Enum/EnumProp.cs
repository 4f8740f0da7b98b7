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
		public const int putongshengjishi = 6;
		public const int itemLvupMaterial = putongshengjishi;
		public const int Yaoshi = 7;
		public const int b101 = 8; // heian
		public const int b102 = 9; // huoba
		// first id after the ones above
		public const int rmb = 10;
	}
}
