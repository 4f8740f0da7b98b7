/// <summary>
/// Lower y gives higher order: CombineOrder(1.3f, 5) = -2 + 5 = 3.
/// </summary>
public class FightUtil
{
    public static int CombineOrder(float yPos, int append)
    {
        return (int)(yPos * -2) + append;
    }
}
