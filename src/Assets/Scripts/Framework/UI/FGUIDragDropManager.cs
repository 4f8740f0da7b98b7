/*
 * A singleton, reset together with the host, that handles one drag at a time. StartDrag first
 * cancels any earlier drag. It then parents the agent to GRoot if it has no parent, centres it on
 * the touch, and hooks GRoot's touch events until the touch ends. The agent is made untouchable so
 * the hit test at release finds what lies beneath it.
 */
using FairyGUI;
using UnityEngine;

// Drags an agent in GRoot: each touch down moves it there (onDragMove), the touch up drops it on the
// touched object (or its nearest parent) that listens to onDrop, with the source data, then onDragEnd.
public class FGUIDragDropManager
{
    static FGUIDragDropManager _inst;

    public static FGUIDragDropManager inst { get { return _inst ?? (_inst = new FGUIDragDropManager()); } }

    static FGUIDragDropManager()
    {
        // Dropping the instance on reset makes the next inst build a new manager with no stale
        // agent or handlers.
        UnityHost.onReset += () => _inst = null;
    }

    public GObject dragAgent { get; private set; }
    object sourceData;

    public void StartDrag(GComponent agent, object sourceData, EventCallback1 onMove, EventCallback1 onEnd, int touchId)
    {
        Cancel();
        dragAgent = agent;
        this.sourceData = sourceData;
        agent.touchable = false;
        if (agent.parent == null)
        {
            GRoot.inst.AddChild(agent);
        }
        MoveTo(Stage.inst.touchPosition);
        agent.onDragMove.Set(onMove);
        agent.onDragEnd.Set(onEnd);
        agent.StartDrag(touchId);
        GRoot.inst.onTouchBegin.Add(OnTouchBegin);
        GRoot.inst.onTouchEnd.Add(OnTouchEnd);
    }

    public void Cancel()
    {
        GRoot.inst.onTouchBegin.Remove(OnTouchBegin);
        GRoot.inst.onTouchEnd.Remove(OnTouchEnd);
        // Only a drag still in progress is stopped and its agent removed. After a normal drop the
        // agent stays where its owner leaves it.
        if (dragAgent != null && dragAgent.dragging)
        {
            dragAgent.StopDrag();
            dragAgent.RemoveFromParent();
        }
    }

    void MoveTo(Vector2 screenPos)
    {
        Vector2 pt = GRoot.inst.GlobalToLocal(screenPos);
        // Centres the agent on the touch. For example, a 100x40 agent touched at local (300,200)
        // is placed at (250,180).
        dragAgent.SetXY(pt.x - dragAgent.width / 2, pt.y - dragAgent.height / 2);
    }

    void OnTouchBegin(EventContext context)
    {
        MoveTo(Stage.inst.touchPosition);
        dragAgent.onDragMove.Call();
    }

    void OnTouchEnd(EventContext context)
    {
        GObject agent = dragAgent;
        GRoot.inst.onTouchBegin.Remove(OnTouchBegin);
        GRoot.inst.onTouchEnd.Remove(OnTouchEnd);
        agent.StopDrag();
        // The walk goes up from the touched object, so the innermost component with an onDrop
        // listener wins and is the only one to receive sourceData.
        for (GObject obj = GRoot.inst.touchTarget; obj != null; obj = obj.parent)
        {
            GComponent com = obj as GComponent;
            if (com != null && !com.onDrop.isEmpty)
            {
                com.onDrop.Call(sourceData);
                break;
            }
        }
        // onDragEnd fires after the search whether or not a drop target was found.
        agent.onDragEnd.Call();
    }
}
