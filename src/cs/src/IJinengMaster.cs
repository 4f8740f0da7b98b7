using HellWarriorsBase.Message;

// A screen showing a hero's skills through HeroJinengObject.
public interface IJinengMaster
{
    MsgHero SelectedHero { get; }
    void ShowJinengHezuoShuoming(int skillComboId);
    void ShowYongbingTianfu();
}
