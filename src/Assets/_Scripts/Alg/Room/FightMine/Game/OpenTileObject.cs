/*
 * Holds one path tile's effects and two completion flags; onTileOpened is invoked when both the
 * move and the server request have finished.
 */
using UnityEngine;
using System.Collections.Generic;

public class OpenTileObject
{
	public bool IsOpenTile { get; set; }
	public System.Action onTileOpened { get; set; }
	public bool isMoveToTileFinished { get; set; }
	public bool isRequestFinished { get; set; }

	private List<Transform> effectList;

	public void AddOperationEffect (Transform effectTrans)
	{
		if (effectList == null) {
			effectList = new List<Transform> ();
		}
		effectList.Add (effectTrans);
	}

	public void ClearOperationEffect () 
	{
		if (effectList == null)
			return;
		for (int i = 0; i < effectList.Count; i++) {
			if (effectList [i] == null)
				continue;
			PoolUtil.DespawnTransform (FightMineLevelOperation.operationPoolName, effectList [i]);
		}
		effectList.Clear ();
	}

	public void CheckFinished ()
	{
		// Called by both halves, so the callback fires in whichever call comes second.
		if (isMoveToTileFinished && isRequestFinished) {
			if (onTileOpened != null) {
				onTileOpened.Invoke ();
			}
		}
	}
}
