/*
 * Animates a defeated role as a spinning body in camera-relative space: offset is its position
 * from cameraPos, moved by moveSpeed and bounced off the edges of a view centred on the camera,
 * each bounce using one of hitTimes and playing a hit sound and effect. The owner calls Update
 * each frame with camera position, view size and frame time. With no bounces left the role flies
 * on until wholly outside the view, then the fly effect is despawned and onDeadMoveEnd runs.
 */
using DG.Tweening;
using System;
using UnityEngine;

/// <summary>
/// 角色 死亡抛飞
/// </summary>
public class RoleDeadObject
{
    public FightRoleItem role { get; set; }
    public Vector3 offset { get; set; }
    Transform flyEffectTrans;
    public float rotateSpeed { get; set; }
    public Vector3 moveSpeed { get; set; }//每秒移动速度
    /// <summary>
    /// Remaining bounces; every edge contact subtracts one, so a corner hit in a single frame costs
    /// two.
    /// </summary>
    public float hitTimes { get; set; }
    public string hitSound { get; set; }
    public string hitEffect { get; set; }
    public string flyEffect { get; set; }
    /// <summary>
    /// Called from Update on each call in which the role, with no bounces left, is wholly outside
    /// the view.
    /// </summary>
    public Action onDeadMoveEnd;
    public void Update(Vector3 cameraPos, Vector2 cameraSize, float deltaTime)
    {
        // The fly effect is spawned on the first Update, with role.Trans passed in, and kept for
        // despawning at the end.
        if (flyEffectTrans == null)
            flyEffectTrans = PoolUtil.SpawnTransform(role.Trans, "effect", flyEffect);
        role.rotateRoot.Rotate(Vector3.forward, rotateSpeed * deltaTime);
        offset += moveSpeed * deltaTime;
        bool isHitEffect = false;
        if (hitTimes > 0)
        {
            if (RoleMaxY > cameraSize.y / 2)
            {
                // Pushes the role back so its top edge lies on the view edge, then reverses y
                // speed: view height 10, bounds centre y 1 and size y 2 give offset.y 5 - (1 + 1)
                // = 3, so RoleMaxY is 3 + 1 + 1 = 5.
                offset = new Vector3(offset.x, cameraSize.y / 2 - (role.bounds.center.y + role.bounds.size.y / 2), offset.z);
                moveSpeed = new Vector3(moveSpeed.x, -moveSpeed.y, moveSpeed.z);
                hitTimes -= 1;
                isHitEffect = true;
            }
            if (RoleMinY < -cameraSize.y / 2)
            {
                offset = new Vector3(offset.x, -cameraSize.y / 2 - (role.bounds.center.y - role.bounds.size.y / 2), offset.z);
                moveSpeed = new Vector3(moveSpeed.x, -moveSpeed.y, moveSpeed.z);
                hitTimes -= 1;
                isHitEffect = true;
            }
            if (RoleMinX < -cameraSize.x / 2)
            {
                offset = new Vector3(-cameraSize.x / 2 - (role.bounds.center.x - role.bounds.size.x / 2), offset.y, offset.z);
                moveSpeed = new Vector3(-moveSpeed.x, moveSpeed.y, moveSpeed.z);
                hitTimes -= 1;
                isHitEffect = true;
            }
            if (RoleMaxX > cameraSize.x / 2)
            {
                offset = new Vector3(cameraSize.x / 2 - (role.bounds.center.x + role.bounds.size.x / 2), offset.y, offset.z);
                moveSpeed = new Vector3(-moveSpeed.x, moveSpeed.y, moveSpeed.z);
                hitTimes -= 1;
                isHitEffect = true;
            }
        }
        // Only offset is stored, so the role follows camera motion as well as its own.
        role.Trans.position = cameraPos + offset;
        if (isHitEffect)
        {
            DarkTonic.MasterAudio.MasterAudio.PlaySound(hitSound);
            PoolUtil.SpawnTransform("effect", hitEffect, role.Trans.position, Quaternion.identity);
        }
        if (hitTimes <= 0)
        {
            // Exit tests use the far bound, e.g. RoleMinY above the top, so the role must be fully
            // off screen.
            if (RoleMinY > cameraSize.y / 2)
            {
                if (flyEffectTrans != null)
                    PoolUtil.DespawnTransform("effect", flyEffectTrans);
                if (onDeadMoveEnd != null)
                    onDeadMoveEnd();
            }
            if (RoleMaxY < -cameraSize.y / 2)
            {
                if (flyEffectTrans != null)
                    PoolUtil.DespawnTransform("effect", flyEffectTrans);
                if (onDeadMoveEnd != null)
                    onDeadMoveEnd();
            }
            //左
            if (RoleMaxX < -cameraSize.x / 2)
            {
                if (flyEffectTrans != null)
                    PoolUtil.DespawnTransform("effect", flyEffectTrans);
                if (onDeadMoveEnd != null)
                    onDeadMoveEnd();
            }
            //右
            if (RoleMinX > cameraSize.x / 2)
            {
                if (flyEffectTrans != null)
                    PoolUtil.DespawnTransform("effect", flyEffectTrans);
                if (onDeadMoveEnd != null)
                    onDeadMoveEnd();
            }
        }
    }
    /// <summary>
    /// Edges compared against half the view size, each formed as offset plus the bounds centre plus
    /// or minus half the bounds size.
    /// </summary>
    float RoleMinX
    {
        get { return offset.x + role.bounds.center.x - role.bounds.size.x / 2; }
    }
    float RoleMaxX
    {
        get { return offset.x + role.bounds.center.x + role.bounds.size.x / 2; }
    }
    float RoleMinY
    {
        get { return offset.y + role.bounds.center.y - role.bounds.size.y / 2; }
    }
    float RoleMaxY
    {
        get { return offset.y + role.bounds.center.y + role.bounds.size.y / 2; }
    }
}
