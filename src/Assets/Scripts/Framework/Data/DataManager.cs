using System;
using System.Collections.Generic;

// The game's runtime data (player, level, server...), one object per type.
public class DataManager
{
    public static readonly DataManager Instance = new DataManager();

    private readonly Dictionary<Type, object> dataDict = new Dictionary<Type, object>();

    public void AddData<T>(T data)
    {
        dataDict[typeof(T)] = data;
    }

    public T GetData<T>()
    {
        object data;
        return dataDict.TryGetValue(typeof(T), out data) ? (T)data : default(T);
    }
}
