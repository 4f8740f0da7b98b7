using UnityEngine;

// Marks an effect that removes itself, so FightRoleItem doesn't despawn it
public class AutoDestroy : MonoBehaviour
{
}
