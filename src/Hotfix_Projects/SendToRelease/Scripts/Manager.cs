// Context lookup for code outside BaseMono
public static class Manager
{
    public static T GetInstance<T>()
    {
        return BaseContext.GetInstance<T>();
    }
}
