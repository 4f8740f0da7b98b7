using UnityEngine;

// Base of the fight scene's scripts; they register with the context by hand through GetInstance.
public class BaseMono : MonoBehaviour
{
    Transform trans;

    public Transform Trans
    {
        get { return trans != null ? trans : (trans = transform); }
    }

    protected T GetInstance<T>()
    {
        return BaseContext.GetInstance<T>();
    }

    protected FGUIManager ui { get { return FGUIManager.Instance; } }
    protected DataManager dm { get { return DataManager.Instance; } }
    protected DbManager db { get { return DbManager.Instance; } }
}
