namespace HellWarriors.Enum
{
    // Items of the Yongbing window's list, by index
    public enum YongbingFunctionType
    {
        zhenrong,
        shengji,
        huosheng,
        zhuanhuan,
        ronghe,
        jiegu,
        tujian,
    }
}
