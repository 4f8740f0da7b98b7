/*
 * Keeps one BaseWindow per view, made from the newest package that holds a component named after
 * the view. It also keeps a list of shown windows ordered by layer. Every show and close calls
 * Arrange, which re-stacks the GRoot children and shows or hides mask windows to match. Every way
 * of hiding a window ends in OnClose, which removes the window from the list and runs the view's
 * OnHide. BackupWindow stores the stack windows and the active scene so ShowBackupWindow can
 * reopen them later.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using UnityEngine.SceneManagement;

// The window manager behind every `ui`: one window per view, named after the view.
public class FGUIManager
{
    public static FGUIManager Instance { get; private set; } = new FGUIManager();

    static FGUIManager()
    {
        // On reset a new manager replaces the instance, which drops every window, package and
        // event subscriber held by the old one.
        UnityHost.onReset += () => Instance = new FGUIManager();
    }

    public event Action onShowWindowListChange;

    string resPath;
    /// <summary>
    /// Window names listed in depth order, from the bottom. A "*" entry sets the layer of every
    /// name not listed; without it, unlisted names get layer -1, below all listed ones.
    /// </summary>
    string[] layers = new string[0];
    /// <summary>
    /// Views waiting for a package that contains their component. AddPackage calls OnCreate once
    /// for each and removes it.
    /// </summary>
    readonly List<BaseUiView> toCreate = new List<BaseUiView>();
    readonly List<UIPackage> packages = new List<UIPackage>(); // latest first
    readonly Dictionary<string, BaseWindow> windows = new Dictionary<string, BaseWindow>();
    readonly List<BaseWindow> shown = new List<BaseWindow>(); // bottom first, masks left out
    List<KeyValuePair<string, object[]>> backup;
    string backupScene;

    public void Init(string resPath, string[] windows, BaseUiView[] views, int width, int height)
    {
        this.resPath = resPath;
        // Passing null keeps the current layer list. Views from every Init call build up in
        // toCreate.
        layers = windows ?? layers;
        toCreate.AddRange(views);
        GRoot.inst.SetContentScaleFactor(width, height);
    }

    // Adds the package and creates the windows of its views.
    public void AddPackage(string pkg, Action bindAll)
    {
        UIPackage package = UIPackage.AddPackage(resPath + pkg);
        // The newest package comes first, so RegisiterWindow's Find picks the latest package when
        // two hold the same name.
        packages.Insert(0, package);
        bindAll();
        // The loop runs over a copy because matched views are removed from toCreate inside it.
        foreach (BaseUiView view in toCreate.ToArray())
        {
            if (package.GetItemByName(NameOf(view)) != null)
            {
                toCreate.Remove(view);
                view.OnCreate();
            }
        }
    }

    // AddPackage as a loading task (a coroutine), a frame later.
    public System.Collections.IEnumerator AddPackageAsync(string pkg, Action bindAll)
    {
        // Waits one frame so the loading coroutine yields before the synchronous AddPackage work.
        yield return null;
        AddPackage(pkg, bindAll);
    }

    public GComponent RegisiterWindow<T>(BaseUiView view, bool isStack = true, string maskName = null) where T : BaseWindow, new()
    {
        string name = NameOf(view);
        // The view's package must already be added; otherwise package is null here.
        UIPackage package = packages.Find(p => p.GetItemByName(name) != null);
        T win = new T();
        win.name = name;
        win.view = view;
        win.isStack = isStack;
        win.maskName = maskName;
        win.contentPane = (GComponent)UIPackage.CreateObject(package.name, name);
        // Registering the same name again replaces the stored window.
        windows[name] = win;
        return win.contentPane;
    }

    public BaseWindow GetWindow(string name)
    {
        BaseWindow win;
        windows.TryGetValue(name, out win);
        return win;
    }

    public void ShowWindow(string name, params object[] args)
    {
        Show(name, args, false);
    }

    // Shows again even if shown (hidden first): new args, OnShow and OnShown run again.
    public void ShowWindowForce(string name, params object[] args)
    {
        Show(name, args, true);
    }

    void Show(string name, object[] args, bool force)
    {
        BaseWindow win = GetWindow(name);
        if (win == null)
        {
            Debug.LogWarning("no window " + name);
            return;
        }
        // Whether a show is new depends on being listed, not on isShowing. A window still zooming
        // out after a close is no longer listed, so it is shown again.
        bool listed = shown.Contains(win);
        if (listed && !force)
        {
            return;
        }
        if (win.isShowing)
        {
            win.HideImmediately();
        }
        win.view.args = args ?? new object[0];
        int i = shown.Count;
        // Steps down past windows of a higher layer, so the new window lands above every shown
        // window of equal or lower layer. For example, with layers [Main, *, Top] and shown [Main,
        // Top], a window named Bag (layer 1) is inserted at index 1.
        while (i > 0 && Layer(shown[i - 1].name) > Layer(name))
        {
            i--;
        }
        shown.Insert(i, win);
        // in the list first: views refresh in OnShow only when IsInShow
        win.view.OnShow();
        GRoot.inst.ShowWindow(win);
        Arrange();
        // Only stack windows notify the listeners of onShowWindowListChange.
        if (win.isStack && onShowWindowListChange != null)
        {
            onShowWindowListChange();
        }
    }

    public void CloseWindow(string name)
    {
        BaseWindow win = GetWindow(name);
        if (win != null && shown.Contains(win))
        {
            // Hide reaches OnClose through the window's hide path, which is where the list is
            // updated.
            win.Hide();
        }
    }

    // Called by the window as it starts to hide, whatever hid it.
    public void OnClose(BaseWindow win)
    {
        // Returning when the window is not listed makes repeated calls harmless, since
        // DoHideAnimation and OnHide both report the same hide.
        if (!shown.Remove(win))
        {
            return;
        }
        win.view.OnHide();
        Arrange();
        if (win.isStack && onShowWindowListChange != null)
        {
            onShowWindowListChange();
        }
    }

    public bool IsInShow(string name)
    {
        BaseWindow win = GetWindow(name);
        return win != null && shown.Contains(win);
    }

    public bool IsInShowTop(string name)
    {
        List<BaseWindow> stack = Stack();
        // Only stack windows count, so a non-stack window drawn above does not change the answer.
        return stack.Count > 0 && stack[stack.Count - 1].name == name;
    }

    public void CloseAllShowWindow(params string[] except)
    {
        // Stack returns a new list, so OnClose can remove windows from shown while this loop runs.
        foreach (BaseWindow win in Stack())
        {
            if (Array.IndexOf(except, win.name) < 0)
            {
                win.Hide();
            }
        }
    }

    public void CloseAllShowWindowExceptBackup(params string[] except)
    {
        foreach (BaseWindow win in Stack())
        {
            if (Array.IndexOf(except, win.name) < 0 && (backup == null || !backup.Exists(b => b.Key == win.name)))
            {
                win.Hide();
            }
        }
    }

    // Keeps the shown stack windows (with their args) and the scene, to come back after a fight.
    public void BackupWindow()
    {
        // The stored args are the views' own arrays, not copies.
        backup = Stack().ConvertAll(w => new KeyValuePair<string, object[]>(w.name, w.view.args));
        backupScene = SceneManager.GetActiveScene().name;
    }

    public void CloseBackupWindow()
    {
        if (backup != null)
        {
            backup.ForEach(b => CloseWindow(b.Key));
        }
    }

    public void ShowBackupWindow()
    {
        if (backup == null)
        {
            return;
        }
        // LoadScene finishes on a later frame, so the windows below are shown before the scene
        // switches.
        SceneManager.LoadScene(backupScene);
        List<KeyValuePair<string, object[]>> list = backup;
        // The backup is cleared before the windows are shown, so a second call does nothing and
        // CloseAllShowWindowExceptBackup stops sparing these windows.
        backup = null;
        list.ForEach(b => ShowWindow(b.Key, b.Value));
    }

    public string GetIconUrl(string pkg, string res)
    {
        return UIPackage.GetItemURL(pkg, res);
    }

    public void ChangeLanguage(string xml)
    {
        UIPackage.SetStringsSource(new FairyGUI.Utils.XML(xml));
    }

    List<BaseWindow> Stack()
    {
        return shown.FindAll(w => w.isStack);
    }

    static string NameOf(BaseUiView view)
    {
        string name = view.GetType().Name;
        // Trims a trailing "View": BagView gives Bag, and Bag stays Bag.
        return name.EndsWith("View") ? name.Substring(0, name.Length - 4) : name;
    }

    int Layer(string name)
    {
        int i = Array.IndexOf(layers, name);
        return i >= 0 ? i : Array.IndexOf(layers, "*");
    }

    // Stacks the shown windows by depth, each mask right under the topmost window using it.
    void Arrange()
    {
        List<BaseWindow> order = new List<BaseWindow>(shown);
        List<string> masks = new List<string>();
        // Walks from the top down, so each mask goes right under the topmost window that names it,
        // and lower windows that share the mask are skipped. Inserting at i pushes that window to
        // i+1, and the loop moves on to i-1, so the inserted mask is never revisited.
        for (int i = order.Count - 1; i >= 0; i--)
        {
            BaseWindow mask = order[i].maskName == null ? null : GetWindow(order[i].maskName);
            if (mask != null && !masks.Contains(mask.name))
            {
                masks.Add(mask.name);
                order.Insert(i, mask);
                if (!mask.isShowing)
                {
                    GRoot.inst.ShowWindow(mask);
                }
            }
        }
        // Hides any showing mask window that no shown window asks for any more.
        foreach (BaseWindow win in windows.Values)
        {
            if (win.maskName != null && !masks.Contains(win.maskName) && GetWindow(win.maskName) is BaseWindow mask && mask.isShowing)
            {
                mask.HideImmediately();
            }
        }
        for (int i = 0; i < order.Count; i++)
        {
            // Gives each window in order its GRoot child index, starting from the bottom.
            GRoot.inst.SetChildIndex(order[i], i);
        }
    }
}
