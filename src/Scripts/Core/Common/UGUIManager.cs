/*
 * Keeps a single registry of UI views, built by instantiating the prefabs in uis under this object
 * and indexing them by their concrete view type, so each type has one instance. Views can be
 * toggled directly with Show/Close, or managed in a stack whose last element is the top. In the
 * stack, showing a full-screen view hides the lower views flagged IsHideInStack. Closing stack
 * entries reshows them and calls OnAboveViewClose on the new top. Every activation change goes
 * through SetUiState, which calls the view's Show or ReleaseUi hooks. Regisiter must run before
 * any lookup, and BackupStack/RestoreStack save and bring back the stack together with the active
 * scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class UGUIManager : MonoBehaviour
{
    static private UGUIManager _instance;
    /// <summary>
    /// Assigned in Awake, so it is null before then; if several instances exist, the last to wake
    /// wins.
    /// </summary>
    static public UGUIManager Instance { get { return _instance; } }

    public List<GameObject> uis;

    private int buildIndexBackup;

    /// <summary>
    /// Keyed by the component's runtime type, so two prefabs with the same view type make Add throw
    /// ArgumentException.
    /// </summary>
    private Dictionary<System.Type, BaseUiView> viewDict = new Dictionary<System.Type, BaseUiView>();
    /// <summary>
    /// Index 0 is the bottom; Count - 1 is the top.
    /// </summary>
    private List<BaseUiView> viewStack = new List<BaseUiView>();
    private List<BaseUiView> viewStackBackup = new List<BaseUiView>();

    private void Awake()
    {
        _instance = this;
    }

    public void Regisiter()
    {
        CreateUis();

        // The views stay active until a later frame, when DelayCloseAll deactivates them without
        // calling ReleaseUi or reordering them.
        Invoke("DelayCloseAll", 0.001f);
    }
    private void DelayCloseAll() { 
        foreach (var view in viewDict.Values)
        {
            SetUiState(view, false, false, false);
        }
    }
    private void CreateUis()
    {
        // An empty list returns early and leaves any earlier registrations in place.
        if (uis.Count == 0)
        {
            Debug.Log("uis.count = 0!!!");
            return;
        }

        viewDict.Clear();
        viewStack.Clear();
        viewStackBackup.Clear();

        Transform parent = this.transform;
        int count = uis.Count;
        int successfullyCount = 0;
        for (int i = 0; i < count; i++)
        {
            if (uis[i] == null)
            {
                continue;
            }
            GameObject go = ObjectUtil.InstantiateObject(parent, uis[i]);
            BaseUiView view = go.GetComponent<BaseUiView>();
            if (view)
            {
                viewDict.Add(view.GetType(), view);
                successfullyCount++;
            }
            else
            {
                Debug.Log("View : " + go.name + " is not BaseUiView!!");
            }
        }

        Debug.Log("register successfull ui count : " + successfullyCount);
    }

    private void FindUis()
    {
        if (uis.Count == 0)
        {
            Debug.Log("uis.count = 0!!!");
            return;
        }

        viewDict.Clear();
        viewStack.Clear();
        viewStackBackup.Clear();

        Transform parent = this.transform;
        int count = parent.childCount;
        int successfullyCount = 0;
        for (int i = 0; i < count; i++)
        {
            // Child i is paired with list entry i, and children whose entry is null are skipped.
            if (uis[i] == null)
            {
                continue;
            }
            Transform t = parent.GetChild(i);
            BaseUiView view = t.GetComponent<BaseUiView>();
            if (view)
            {
                viewDict.Add(view.GetType(), view);
                successfullyCount++;
            }
            else
            {
                Debug.Log("View : " + t.name + " is not BaseUiView!!");
            }
        }

        Debug.Log("register successfull ui count : " + successfullyCount);
    }


    /// <summary>
    /// Every registered view is deactivated; the result holds only those that were active and so
    /// had ReleaseUi called. The stack is cleared, but the backup is kept.
    /// </summary>
    public List<BaseUiView> CloseAll()
    {
        List<BaseUiView> relaseViews = new List<BaseUiView>();
        foreach (var kvp in viewDict)
        {
            if (this.SetUiState(kvp.Value, false, true, false))
            {
                relaseViews.Add(kvp.Value);
            }
        }

        viewStack.Clear();

        return relaseViews;
    }

    /// <summary>
    /// With showOrRelease false the view is activated without its Show hook. A view that is already
    /// active is neither re-shown nor moved to last sibling.
    /// </summary>
    public T Show<T>(bool showOrRelease = true) where T : BaseUiView
    {
        if (!CheckExistInRegister(typeof(T)))
        {
            return null;
        }
        BaseUiView view = viewDict[typeof(T)];
        SetUiState(view, true, showOrRelease);
        return view as T;
    }

    public T Close<T>() where T : BaseUiView
    {
        if (!CheckExistInRegister(typeof(T)))
        {
            return null;
        }
        var view = viewDict[typeof(T)];
        SetUiState(view, false);
        return view as T;
    }

    /// <summary>
    /// A full-screen view hides the hideable views below it before it is pushed, and then the
    /// stack's sibling order is rebuilt.
    /// </summary>
    public T ShowInStack<T>() where T : BaseUiView
    {
        if (!CheckExistInRegister(typeof(T)))
        {
            return null;
        }
        T view = Show<T>();
        if (view)
        {
            if (view.IsFullScreen)
            {
                SetStackFullScreen(false);
            }

            viewStack.Add(view);
            this.SetSiblingInStack(view);
        }
        return view;
    }

    public void AutoClose(BaseUiView uiView)
    {
        if (this.IsShowInStack(uiView))
        {
            this.CloseAndAboveInStack(uiView);
        }
        else
        {
            this.SetUiState(uiView, false, true, false);
        }
    }

    public bool IsShowInStack(BaseUiView uiView)
    {
        return viewStack.Contains(uiView);
    }

    /// <summary>
    /// Walks from the top down and stops after the first full-screen view, which is included. For
    /// stack [A full, B, C], show true reactivates C, B, A; show false touches only the entries
    /// flagged IsHideInStack.
    /// </summary>
    private void SetStackFullScreen(bool show)
    {
        for (int i = viewStack.Count - 1; i >= 0; i--)
        {
            if (show || (!show && viewStack[i].IsHideInStack))
            {
                SetUiState(viewStack[i], show, false, false);
            }
            if (viewStack[i].IsFullScreen)
            {
                return;
            }
        }
    }


    /// <summary>
    /// Closes only the views above T's topmost occurrence and leaves T itself open.
    /// </summary>
    public List<BaseUiView> CloseAboveInStack<T>() where T : BaseUiView
    {
        if (!CheckExistInRegister(typeof(T)))
        {
            return new List<BaseUiView>();
        }
        var view = viewDict[typeof(T)];
        int index = viewStack.LastIndexOf(view);
        if (index >= 0 && viewStack.Count > index + 1)
        {
            return CloseAndAboveInStack(viewStack[index + 1]);
        }
        return new List<BaseUiView>();
    }

    public List<BaseUiView> CloseAndAboveInStack(BaseUiView signView)
    {
        List<BaseUiView> relaseViews = new List<BaseUiView>();

        int index = viewStack.LastIndexOf(signView);
        if (index < 0)
        {
            return new List<BaseUiView>();
        }

        bool haveFullScreenClose = false;
        // Closes from the top down to and including index, so each removed view's ReleaseUi runs
        // before the views below it.
        for (int i = viewStack.Count - 1; i >= index; i--)
        {
            var view = viewStack[i];
            SetUiState(view, false, true, false);
            relaseViews.Add(view);
            viewStack.Remove(view);

            if (view.IsFullScreen)
            {
                haveFullScreenClose = true;
            }
        }

        // If a full-screen view was among those closed, the views beneath it are reshown down to
        // the next full-screen one. The remaining top is then notified.
        if (viewStack.Count > 0)
        {
            if (haveFullScreenClose)
            {
                SetStackFullScreen(true);
            }

            TopInStack().OnAboveViewClose();
        }

        return relaseViews;
    }

    public List<BaseUiView> CloseAndAboveInStack<T>() where T : BaseUiView
    {
        if (!CheckExistInRegister(typeof(T)))
        {
            return new List<BaseUiView>();
        }
        var view = viewDict[typeof(T)];
        return CloseAndAboveInStack(view);
    }

    public T ShowAndCloseOtherInStack<T>() where T : BaseUiView
    {
        CloseAllInStack();
        return ShowInStack<T>();
    }

    public void BackupStack()
    {
        // The build index is saved so RestoreStack can reload the same scene.
        buildIndexBackup = SceneManager.GetActiveScene().buildIndex;

        viewStackBackup.Clear();
        viewStackBackup.AddRange(viewStack);
    }

    private void SetLayerInChildren(GameObject go, int layer)
    {
        foreach (var t in go.GetComponentsInChildren<Transform>())
        {
            t.gameObject.layer = layer;
        }
    }

    public void RestoreStack()
    {
        if (viewStackBackup.Count == 0)
        {
            return;
        }

        // The scene is reloaded only if the active scene differs from the saved one.
        if (SceneManager.GetActiveScene().buildIndex != buildIndexBackup)
        {
            SceneManager.LoadScene(buildIndexBackup);
        }

        CloseAllInStack();
        viewStack.Clear();
        viewStack.AddRange(viewStackBackup);
        // Backed-up views are activated with SetActive directly, bypassing SetUiState, so their
        // Show hook is not called; the backup is then emptied, so a second restore does nothing.
        for (int i = 0; i < viewStack.Count; i++)
        {
            viewStack[i].gameObject.SetActive(true);
            this.SetSiblingInStack(viewStack[i]);
        }
        viewStackBackup.Clear();
    }

    public List<BaseUiView> CloseAllInStack()
    {
        List<BaseUiView> relaseViews = new List<BaseUiView>();
        // The list is copied before the stack is cleared so callers still get the closed views.
        relaseViews.AddRange(viewStack);
        for (int i = 0; i < viewStack.Count; i++)
        {
            SetUiState(viewStack[i], false, true, false);
        }
        viewStack.Clear();

        return relaseViews;
    }

    public BaseUiView TopInStack()
    {
        if (viewStack.Count == 0)
        {
            return null;
        }
        return viewStack[viewStack.Count - 1];
    }

    public BaseUiView CloseTopInStack()
    {
        if (viewStack.Count == 0)
        {
            return null;
        }
        var view = viewStack[viewStack.Count - 1];
        SetUiState(view, false, true, false);

        viewStack.Remove(view);

        if (viewStack.Count > 0)
        {
            if (view.IsFullScreen)
            {
                SetStackFullScreen(true);
            }

            TopInStack().OnAboveViewClose();
        }

        return view;
    }

    private bool SetUiState(BaseUiView view, bool show, bool showOrRelease = true, bool isSetSibling = true)
    {
        bool haveClose = false;

        // activeInHierarchy is also false when a parent is inactive; in that case a show call
        // still sets the view itself active.
        var anyActive = view.gameObject.activeInHierarchy;
        if (show && !anyActive)
        {
            view.gameObject.SetActive(true);
            haveClose = true;

            if (showOrRelease)
            {
                view.Show();
            }
            if (isSetSibling)
            {
                view.Trans.SetAsLastSibling();
            }
        }

        if (!show)
        {
            if (anyActive)
            {
                view.gameObject.SetActive(false);
                haveClose = true;

                if (showOrRelease)
                {
                    view.ReleaseUi();
                }
            }
        }

        // True only when the call changed the active state; CloseAll uses this to report which
        // views were released.
        return haveClose;
    }


    private void SetSiblingInStack(BaseUiView view, bool isSetLast = true)
    {
        // Stack views are pushed to the front of the siblings, so non-stack views draw above them,
        // and the given view ends up just after the other stack views. For [A, B, C] with view B,
        // the order becomes A, C, B.
        if (isSetLast)
        {
            int index = 0;
            for (index = viewStack.Count - 1; index >= 0; index--)
            {
                if (viewStack[index] == view)
                {
                    viewStack[index].Trans.SetAsFirstSibling();
                    break;
                }
            }

            bool haveFind = true;
            for (int i = viewStack.Count - 1; i >= 0; i--)
            {
                if ((viewStack[i] == view) && haveFind != false)
                {
                    haveFind = false;
                }
                else
                {
                    viewStack[i].Trans.SetAsFirstSibling();
                }
            }
        }
        else
        {
            view.Trans.SetAsFirstSibling();
        }
    }

    private bool CheckExistInRegister(System.Type viewType)
    {
        if (!viewDict.ContainsKey(viewType))
        {
            Debug.Log("cannot find : " + viewType);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Unlike the other lookups, this indexes the dictionary directly, so an unregistered T throws
    /// KeyNotFoundException.
    /// </summary>
    public bool IsShow<T>()
    {
        var view = viewDict[typeof(T)];
        return view && view.gameObject.activeInHierarchy;
    }
}
