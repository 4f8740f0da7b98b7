/*
 * Converts protobuf-net contracts to and from byte arrays through a MemoryStream. A null input
 * comes back as null or default(T).
 */
using System.IO;
using ProtoBuf;

// The protobuf-net form of the messages carried in operation and event parameters.
public static class ProtocolUtil
{
    public static byte[] Serialize(object obj)
    {
        if (obj == null)
        {
            return null;
        }
        var ms = new MemoryStream();
        Serializer.NonGeneric.Serialize(ms, obj);
        return ms.ToArray();
    }

    public static T Deserialize<T>(byte[] data)
    {
        if (data == null)
        {
            return default(T);
        }
        return Serializer.Deserialize<T>(new MemoryStream(data));
    }

    public static T Deserialize<T>(object data)
    {
        // The value must be a byte[]; any other type throws InvalidCastException, and null gives
        // default(T).
        return Deserialize<T>((byte[])data);
    }
}
