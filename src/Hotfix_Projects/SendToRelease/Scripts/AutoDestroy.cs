using UnityEngine;

// Marks an effect that removes itself, so FightRoleItem doesn't despawn it
public class AutoDestroy : MonoBehaviour
{
	public float delay = 1;

	void OnEnable()
	{
		Destroy(gameObject, delay);
	}
}
