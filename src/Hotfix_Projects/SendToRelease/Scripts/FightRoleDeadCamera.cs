/*
 * Moves dying role objects each frame relative to this camera's position and visible world size.
 * Awake measures the orthographic view and subscribes to RoleDeadSignal, and OnDestroy
 * unsubscribes. Each signal records the role's offset from the camera. It also wraps the
 * completion callback so that the role leaves the update list before the caller's callback runs.
 */
using UnityEngine;
using HellWarriorsBase.Util;
using HellWarriors.Enum;
using System.Collections.Generic;
using System;

public class FightRoleDeadCamera : BaseMono
{
    public Camera MyCamera
    {
        get
        {
            if (myCamera == null)
            {
                myCamera = this.Trans.GetComponent<Camera>();
            }
            return myCamera;
        }
    }
    protected Vector2 cameraSize;
    private Camera myCamera;
    private List<RoleDeadObject> deadRoles = new List<RoleDeadObject>();

    void Awake()
    {
        float cameraHeight = MyCamera.orthographicSize * 2;
        // Width follows the screen aspect; orthographicSize 5 on a 1920x1080 screen gives height
        // 10 and width about 17.78.
        float cameraWidth = cameraHeight * Screen.width / Screen.height;
        cameraSize = new Vector2(cameraWidth, cameraHeight);

        OnRegister();
    }

    void OnDestroy()
    {
        OnRemove();
    }

    void OnRegister()
    {
        GetInstance<RoleDeadSignal>().AddListener(OnRoleDead);
    }

    void OnRemove()
    {
        GetInstance<RoleDeadSignal>().RemoveListener(OnRoleDead);
    }

    protected virtual void Update()
    {
        if (deadRoles.Count > 0)
        {
            // Walking backward means an entry removing itself through onDeadMoveEnd mid-loop does
            // not skip the others.
            for (int i = deadRoles.Count - 1; i >= 0; i--)
            {
                deadRoles[i].Update(Trans.position, cameraSize, Time.deltaTime);
            }
        }
    }

    void OnRoleDead(RoleDeadObject obj, Vector3 pos, Action onDeadMoveEnd)
    {
        obj.offset = pos - this.Trans.position;
        obj.onDeadMoveEnd = () =>
        {
            deadRoles.Remove(obj);

            if (onDeadMoveEnd != null)
            {
                onDeadMoveEnd();
            }
        };
        deadRoles.Add(obj);
    }
}
