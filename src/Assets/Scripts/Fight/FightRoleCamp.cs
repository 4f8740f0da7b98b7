/*
 * Holds one side of a fight as an ordered list of FightRoleItem built from its units, with index 0
 * as the front role. The front role's position defines the camp's spline distance. Other roles
 * trail it along the spline, spaced by their widths, but are only placed, animated and shown once
 * SetCampShow sets isAllShow. SetSpline must run before any spline positioning or SplineDistance
 * read. RemoveRole shrinks the list, moving the light and smoothing the gap, so indices into roles
 * shift after each removal.
 */
using System;
using System.Collections.Generic;
using HellWarriorsBase.Message;
using UnityEngine;

public class FightRoleCamp
{
    private string campName;
    /// <summary>
    /// All units as received, including dead ones skipped when the roles were built.
    /// </summary>
    private List<MsgFightUnit> allUnits;
    private int campType;
    private List<FightRoleItem> roles;
    private BaseSpline spline;
    private bool isPosForward;
    /// <summary>
    /// False while only the front role is active; positioning and the move or wait animation then
    /// stop at index 0.
    /// </summary>
    private bool isAllShow = false;
    /// <summary>
    /// Pooled light under the front role; its name is set to the resource name so SetLight can
    /// detect a repeat.
    /// </summary>
    private Transform light = null;
    private Dictionary<int, int[]> fenglinhuoshanLevel;
    public Action<FightRoleItem> onRoleDead;

    public FightRoleCamp(string campName, List<MsgFightUnit> units, Dictionary<int, int[]> fenglinhuoshanLevel, int campType, Transform roleRoot, bool isBoss)
    {
        this.campName = campName;
        this.allUnits = units;
        this.fenglinhuoshanLevel = fenglinhuoshanLevel;
        this.campType = campType;
        roles = CreateRoles(units, campType, roleRoot, isBoss);
        isAllShow = false;
    }

    public string CampName
    {
        get { return campName; }
    }

    public Dictionary<int, int[]> FenglinhuoshanLevel
    {
        get { return fenglinhuoshanLevel; }
    }

    /// <summary>
    /// Keeps the current light when the resource name is unchanged, otherwise replaces it with one
    /// parented to the front role; an empty camp gets no light.
    /// </summary>
    public void SetLight(bool isHeian, bool isHuoba)
    {
        string resName = LevelUtil.GetLightName(isHeian, isHuoba);
        if (light != null && light.name.Equals(resName))
        {
            return;
        }
        ReleaseLight();
        if (roles.Count > 0)
        {
            light = PoolUtil.SpawnTransform(roles[0].Trans, "light", resName);
            light.name = resName;
        }
    }

    /// <summary>
    /// Spawns a role for each unit not marked isDead, and only the first spawned role stays active.
    /// Each role is given its index in units, which differs from its index in roles once a dead
    /// unit has been skipped: with units [dead, A], A gets 1 but sits at roles[0].
    /// </summary>
    private List<FightRoleItem> CreateRoles(IList<MsgFightUnit> units, int campType, Transform roleRoot, bool isBoss)
    {
        DbManager manager = DbManager.Instance;
        List<FightRoleItem> allRoles = new List<FightRoleItem>();
        for (var i = 0; i < units.Count; i++)
        {
            var unit = units[i];

            if (unit.isDead)
            {
                continue;
            }

            FightRoleItem role = HeroUtil.SpawnFightHero(roleRoot, unit.resName);
            role.SetFightRole(unit, campType, i, unit.resName);
            if (allRoles.Count > 0)
            {        
                role.gameObject.SetActive(false);
            }
            allRoles.Add(role);
        }

        // HUD life bars and boss icons are set up after all roles exist, walking from the last
        // role to the first.
        for (int i = allRoles.Count - 1; i >= 0; i--)
        {
            var role = allRoles[i];
            role.SetHudLifeBar();
            if (isBoss) role.SetBossIcon();
        }

        return allRoles;
    }

    /// <summary>
    /// Returns null instead of throwing for a negative index or one past the end.
    /// </summary>
    public FightRoleItem GetRole(int index)
    {
        if (index < 0)
        {
            return null;
        }
        if (index >= roles.Count)
        {
            return null;
        }
        return roles[index];
    }

    /// <summary>
    /// For a non-front role with a successor, the successor gets a smooth offset equal to the
    /// removed role's CenterToEndDistance plus HalfWidth, pulling it into the freed gap on later
    /// positioning. Removing the front role hands the light to the next role, or despawns it if
    /// none remains. The role is released and reported through onRoleDead after leaving the list.
    /// </summary>
    public void RemoveRole(int index)
    {
        FightRoleItem role = roles[index];
        if (index > 0)
        {
            FightRoleItem nextRole = NextRoleItem(index);
            if (nextRole != null)
            {
                float smoothDistance = 0;
                if (index == 0)
                {
                    smoothDistance = role.CenterToEndDistance + nextRole.HalfWidth;
                }
                else
                {
                    smoothDistance = role.CenterToEndDistance + role.HalfWidth;
                }
                nextRole.AddSmoothDistance(smoothDistance);
            }
        }
        if (index == 0 && light != null)
        {
            if (roles.Count > 1)
            {
                PoolUtil.SetParent(light, roles[index + 1].Trans);
            }
            else
            {
                PoolUtil.DespawnTransform("light", light);
                light = null;
            }
        }
        roles.RemoveAt(index);
        role.Release(true);
        if (onRoleDead != null)
        {
            onRoleDead(role);
        }
    }

    /// <summary>
    /// Null when index is the last role or beyond.
    /// </summary>
    private FightRoleItem NextRoleItem(int index)
    {
        if (index >= roles.Count - 1)
        {
            return null;
        }
        return roles[index + 1];
    }

    // spline
    public float SplineDistance
    {
        // Spline distance closest to the front role; needs SetSpline and at least one role.
        get
        {
            return spline.GetClosestDistance(roles[0].Trans.position);
        }
    }

    public Vector3 Position
    {
        get
        {
            return roles[0].Trans.position;
        }
    }

    /// <summary>
    /// isPosForward decides which way trailing roles extend from the front: true toward higher
    /// distances, false toward lower ones.
    /// </summary>
    public void SetSpline(BaseSpline spline, bool isPosForward)
    {
        this.spline = spline;
        this.isPosForward = isPosForward;
    }

    public void SetPosition(Vector3 position)
    {
        if (roles.Count > 0)
        {
            roles[0].SetPosition(position);
        }
    }

    /// <summary>
    /// Walks from the front role at distance. Each later role first steps by its HalfWidth, is
    /// placed at that distance plus its SmoothDistance clamped to the spline, then the walk steps
    /// by its CenterToEndDistance. With isPosForward false, distance 8.5, a front
    /// CenterToEndDistance of 1 and a next HalfWidth of 0.5, the second role lands at 7. Each later
    /// role is oriented relative to the role before it.
    /// </summary>
    public void SetSplinePosition(float distance, bool isDirForward)
    {
        float posForward = isPosForward ? 1 : -1;
        for (var i = 0; i < roles.Count; i++)
        {
            if (i > 0) distance += roles[i].HalfWidth * posForward;
            float normalDistance = Mathf.Clamp(spline.ConvertDistanceToNormalizedParameter(distance + roles[i].SmoothDistance * posForward), 0, 1);
            Vector3 position = spline.GetPositionOnSpline(normalDistance);
            roles[i].SetPosition(position);
            Vector3 direciton = spline.GetOrientationOnSpline(normalDistance).eulerAngles;
            roles[i].SetDirection(direciton, isDirForward, i != 0 ? roles[i - 1].Direction : roles[i].Direction);
            distance += roles[i].CenterToEndDistance * posForward;
            // Without isAllShow only the front role is placed.
            if (!isAllShow && i == 0)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Same walk as SetSplinePosition, used on each spline move step, but each role is oriented
    /// relative to its own current direction.
    /// </summary>
    public void UpdateSplinePosition(float distance, bool isForward)
    {
        float posForward = isPosForward ? 1 : -1;
        for (var i = 0; i < roles.Count; i++)
        {
            if (i > 0) distance += roles[i].HalfWidth * posForward;
            float normalDistance = Mathf.Clamp(spline.ConvertDistanceToNormalizedParameter(distance + roles[i].SmoothDistance * posForward), 0, 1);
            Vector3 position = spline.GetPositionOnSpline(normalDistance);
            roles[i].SetPosition(position);
            Vector3 direciton = spline.GetOrientationOnSpline(normalDistance).eulerAngles;
            roles[i].SetDirection(direciton, isForward, roles[i].Direction);
            distance += roles[i].CenterToEndDistance * posForward;
            if (!isAllShow && i == 0)
            {
                break;
            }
        }
    }
    
    private void ClearSmoothDistance()
    {
        for (var i = 0; i < roles.Count; i++)
        {
            roles[i].ClearSmoothDistance();
        }
    }

    // animation
    public void SetAnimation(RoleAnimation animation)
    {
        // wait and move go to every role when shown, otherwise only to the front; attack goes to
        // the front while shown trailing roles move; other values change nothing.
        switch (animation)
        {
            case RoleAnimation.wait:
            case RoleAnimation.move:
                if (isAllShow)
                {
                    for (var i = 0; i < roles.Count; i++)
                    {
                        roles[i].SetAnimation(animation);
                    }
                }
                else if (roles.Count > 0)
                {
                    roles[0].SetAnimation(animation);
                }
                break;
            case RoleAnimation.attack:
                if (roles.Count > 0)
                {
                    roles[0].SetAnimation(animation);
                }
                if (isAllShow && roles.Count > 1)
                {
                    for (var i = 1; i < roles.Count; i++)
                    {
                        roles[i].SetAnimation(RoleAnimation.move);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// isAllShow is set and smooth offsets are cleared before repositioning, so all roles are laid
    /// out afresh behind the front, which stays at its current SplineDistance. Needs at least one
    /// role.
    /// </summary>
    public void SetCampShow()
    {
        isAllShow = true;
        ClearSmoothDistance();
        SetSplinePosition(SplineDistance, roles[0].IsForward);
        for (var i = 1; i < roles.Count; i++)
        {
            roles[i].gameObject.SetActive(true);
            roles[i].ShowHudLifeBar();
            PoolUtil.SpawnTransform("effect", "tx_yb_appear", roles[i].effectRoot.position, roles[i].effectRoot.rotation);
        }
        SetAnimation(RoleAnimation.wait);
    }

    /// <summary>
    /// Hides the trailing roles with the same appear effect; the front role is left as it is.
    /// </summary>
    public void SetCampHide()
    {
        for (var i = 1; i < roles.Count; i++)
        {
            roles[i].gameObject.SetActive(false);
            roles[i].HideHudLifeBar();
            PoolUtil.SpawnTransform("effect", "tx_yb_appear", roles[i].effectRoot.position, roles[i].effectRoot.rotation);
        }
        isAllShow = false;
    }

    public void OnHit()
    {
        for (var i = 0; i < roles.Count; i++)
        {
            roles[i].OnHit();
        }
    }

    /// <summary>
    /// Puts the role after index at that role's position and facing, in the wait animation and
    /// visible; nothing happens if there is no such role.
    /// </summary>
    public void SetSecondPrepare(int index)
    {
        if (roles.Count > index + 1)
        {
            roles[index + 1].ClearSmoothDistance();
            roles[index + 1].SetAnimation(RoleAnimation.wait);
            roles[index + 1].SetPosition(roles[index]);
            roles[index + 1].SetDirection(roles[index]);
            roles[index + 1].gameObject.SetActive(true);
            roles[index + 1].ShowHudLifeBar();
        }
    }

    /// <summary>
    /// The front contributes its CenterToEndDistance, the last role its HalfWidth, and middle roles
    /// both. A front of 1, a middle of 0.5 and 1, and a last of 0.5 give 1 + 1.5 + 0.5 = 3; a lone
    /// role counts only its CenterToEndDistance.
    /// </summary>
    public float CampWidth
    {
        get
        {
            float allWidth = 0f;
            for (var i = 0; i < roles.Count; i++)
            {
                if (i == 0)
                {
                    allWidth += roles[i].CenterToEndDistance;
                }
                else if (i == (roles.Count - 1))
                {
                    allWidth += roles[i].HalfWidth;
                }
                else
                {
                    allWidth += roles[i].CenterToEndDistance + roles[i].HalfWidth;
                }
            }
            return allWidth;
        }
    }

    /// <summary>
    /// Frees the light and each role with false, unlike RemoveRole's true; the list keeps its
    /// entries.
    /// </summary>
    public void Release()
    {
        ReleaseLight();
        if (roles != null && roles.Count > 0)
        {
            for (var i = 0; i < roles.Count; i++)
            {
                roles[i].Release(false);
            }
        }
    }

    private void ReleaseLight()
    {
        if (light != null)
        {
            PoolUtil.DespawnTransform("light", light);
            light = null;
        }
    }

    /// <summary>
    /// Reads the front role only; needs at least one role.
    /// </summary>
    public bool IsBeixuanyun()
    {
        return roles[0].IsBeixuanyun();
    }

    /// <summary>
    /// Counts all received units, dead ones included, while CampCurCount counts the roles still in
    /// play.
    /// </summary>
    public int CampAllCount
    {
        get
        {
            return allUnits.Count;
        }
    }

    public int CampCurCount
    {
        get
        {
            return roles.Count;
        }
    }

    public void OnCameraPositionUpdate()
    {
        // Null or empty role lists are skipped before forwarding the camera update to each role.
        if (roles == null || roles.Count == 0) return;
        for (var i = 0; i < roles.Count; i++)
        {
            roles[i].OnCameraPositionUpdate();
        }
    }
}
