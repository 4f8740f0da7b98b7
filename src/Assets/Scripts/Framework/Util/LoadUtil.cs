/*
 * Wraps Resources loading and logs a message when an asset is not found. The callback variant
 * still invokes its callback, passing null, and CreateSprite turns a whole texture into a centred
 * sprite.
 */
using System.Collections;
using UnityEngine;

public class LoadUtil
{
    public static T ResourcesLoad<T>(string pathName) where T : UnityEngine.Object
    {
        // The asset is loaded untyped and then cast, so a path holding a different asset type
        // throws InvalidCastException at the return.
        Object obj = Resources.Load(pathName);
        if (obj == null)
        {
            Debug.Log("错误: 资源[" + pathName + "]加载失败!!!!!");
        }
        return (T)obj;
    }

    public static ResourceRequest ResourcesLoadAsync<T>(string pathName) where T : UnityEngine.Object
    {
        return Resources.LoadAsync<T>(pathName);
    }

    public static IEnumerator ResourcesLoadAsync<T>(string pathName, System.Action<T> callback) where T : UnityEngine.Object
    {
        ResourceRequest rr = Resources.LoadAsync<T>(pathName);
        yield return rr;
        if (rr.asset == null)
        {
            Debug.Log("错误: 资源[" + pathName + "]异步加载失败!!!!!");
        }
        // The callback also runs on failure, receiving null.
        if (callback != null)
        {
            callback((T)rr.asset);
        }
    }

    public static Sprite CreateSprite(string pathName)
    {
        Texture2D t2d = ResourcesLoad<Texture2D>(pathName);
        // The rect covers the full texture and the pivot (0.5, 0.5) places the sprite's origin at
        // its centre.
        return Sprite.Create(t2d, new Rect(0f, 0f, t2d.width, t2d.height), new Vector2(0.5f, 0.5f));
    }
}
