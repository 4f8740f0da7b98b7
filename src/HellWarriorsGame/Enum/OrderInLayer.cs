// Base sorting order of fight sprites
public enum OrderInLayer
{
    Role = 1,
}
