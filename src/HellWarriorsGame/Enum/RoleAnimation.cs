// Animation of a fight role, an index of FightRoleItem.animatorName
public enum RoleAnimation
{
    wait,
    move,
    attack,
    nullAnim,
}
