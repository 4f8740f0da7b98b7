/*
 * Creates a GameObject named after a component type and carrying that component, or instantiates a
 * prefab under a parent with its local transform reset.
 */
using UnityEngine;

public class ObjectUtil
{
    public static T CreateObject<T>() where T : MonoBehaviour
    {
        GameObject obj = new GameObject();
        obj.name = typeof(T).Name;
        T t = obj.AddComponent<T>();
        return t;
    }

    public static GameObject InstantiateObject(Transform parent, GameObject prefab)
    {
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        Transform trans = go.transform;
        // After parenting with worldPositionStays false, position, rotation and scale are reset,
        // so the copy sits at the parent's origin whatever transform the prefab was saved with.
        trans.SetParent(parent, false);
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;
        return go;
    }
}
