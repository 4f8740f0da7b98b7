/*
 * Turns taps and drags on mine-level tiles into an ordered path of tiles and opens them one at a
 * time. Input handlers raycast to a tile, and CheckSelectedTileToList decides whether to extend
 * the path, cut it back, or queue a move to an already opened tile. selectedTileIndexs keeps the
 * order, and selectedTileDict holds an OpenTileObject with its effects for each tile. On release,
 * CheckOpenNewTile dispatches the head; signal callbacks then send the open request, and
 * OpenTileFinished pops the head and continues with the next tile. Init subscribes to input and
 * signals, and Release must undo that.
 */
using UnityEngine;
using System.Collections.Generic;
using HedgehogTeam.EasyTouch;
using DarkTonic.MasterAudio;
using DG.Tweening;
using HellWarriorsBase.Table;
using HellWarriorsBase.Message;

public class FightMineLevelOperation : BaseMono {

	/// <summary>
	/// Static because OpenTileObject despawns effects into this same pool.
	/// </summary>
	public static string operationPoolName = "operation";
	private FightMineLevel level;
	private FightMineLevelRole role;
	/// <summary>
	/// True while the path head is in flight; it blocks CheckOpenNewTile and keeps index 0 from
	/// being cut off the path.
	/// </summary>
	private bool isOperationProcess;
	/// <summary>
	/// Remembered so that SetSwipeTileScale can shrink it back when the hover moves.
	/// </summary>
	private FightMineLevelTile curSwipeTile;
	/// <summary>
	/// Set on the first touch-down and cleared on touch-up, so that further down events in one
	/// press are ignored.
	/// </summary>
	private bool isTouchDown;

	public string pointName = "tx_cj_choicebrick";
	public string upLineName = "tx_cj_brickLine_up";
	public string downLineName = "tx_cj_brickLine_down";
	public string leftLineName = "tx_cj_brickLine_left";
	public string rightLineName = "tx_cj_brickLine_right";

	/// <summary>
	/// Index 0 is the tile being processed; the last entry is where new neighbours attach.
	/// </summary>
	private List<int> selectedTileIndexs = new List<int>();
	/// <summary>
	/// The line effect from AddOpenTile is recorded under both of its tiles.
	/// </summary>
	private Dictionary<int, OpenTileObject> selectedTileDict = new Dictionary<int, OpenTileObject>();

	private Camera _mainCamera;
	private Camera MainCamera {
		get {
			if (_mainCamera == null) {
				_mainCamera = Camera.main;
			}
			return _mainCamera;
		}
	}

	/// <summary>
	/// False after LevelEnd, which makes every input handler and OpenTileFinished return early.
	/// </summary>
	public bool IsLeveling { get; set; }

	// -------------------------- Inherited --------------------------

	public void Init (FightMineLevel level, FightMineLevelRole role) {
		this.level = level;
		this.role = role;

		EasyTouch.On_TouchDown += OnTouchDown;
		EasyTouch.On_TouchUp += OnTouchUp;
		EasyTouch.On_DragStart += OnSwipeStart;
		EasyTouch.On_Drag += OnSwipe;
		EasyTouch.On_DragEnd += OnSwipeEnd;

		this.GetInstance<OpenLevelTileRequestCallbackSignal> ().AddListener (OpenTileRequestCallback);
		this.GetInstance<OpenLevelTileFinishedSignal> ().AddListener (OpenTileFinished);
		this.GetInstance<LevelEndSignal> ().AddListener (LevelEnd);

		isTouchDown = false;
		IsLeveling = true;
	}

	public void Release () {
		EasyTouch.On_TouchDown -= OnTouchDown;
		EasyTouch.On_TouchUp -= OnTouchUp;
		EasyTouch.On_DragStart -= OnSwipeStart;
		EasyTouch.On_Drag -= OnSwipe;
		EasyTouch.On_DragEnd -= OnSwipeEnd;

		this.GetInstance<OpenLevelTileRequestCallbackSignal> ().RemoveListener (OpenTileRequestCallback);
		this.GetInstance<OpenLevelTileFinishedSignal> ().RemoveListener (OpenTileFinished);
		this.GetInstance<LevelEndSignal> ().RemoveListener (LevelEnd);

		ClearSelectedOpenTileIndexs ();
	}

	private void LevelEnd (int levelType, bool isWin, MsgMineLevelEnd endInfo)
	{
		// Only the order list is emptied here; the dictionary entries and their effects stay until
		// Release.
		selectedTileIndexs.Clear ();
		IsLeveling = false;
	}

	/// <summary>
	/// Server half of a tile: it stores the continuation, but the continuation runs only once the
	/// move half has also finished. Tiles already removed from the dictionary are ignored.
	/// </summary>
	private void OpenTileRequestCallback (int tileIndex, System.Action onTileOpened)
	{
		if (selectedTileDict.ContainsKey (tileIndex)) {
			OpenTileObject obj = selectedTileDict [tileIndex];
			obj.onTileOpened = onTileOpened;
			obj.isRequestFinished = true;
			obj.CheckFinished ();
		}
	}

	// -------------------------- from easytouch --------------------------
	private void OnTouchDown (Gesture gesture) {
		if (!IsLeveling)
			return;
		// Touches on FairyGUI UI are not treated as tile input.
		if (FairyGUI.Stage.isTouchOnUI) {
			return;
		}
		if (isTouchDown) {
			return;
		}
		isTouchDown = true;
		FightMineLevelTile hitTile = GetHitTile (gesture.position);
		if (hitTile != null) {
			Vector3 worldPos = MainCamera.ScreenToWorldPoint (gesture.position);
			bool isOpened, isSelectedTile, isAllowOpenTile;
			CheckSelectedTileToList (hitTile.TileIndex, out isOpened, out isSelectedTile, out isAllowOpenTile);
			// isOpened is set only when an opened tile is tapped while the path is empty, which
			// queues it as a move target.
			if (isOpened) {
				// The effect takes the tile's top-centre x and y but this object's z.
				PoolUtil.SpawnTransform (Trans, operationPoolName, "tx_cj_click", level.TileDict [hitTile.TileIndex].TopCenter + new Vector3 (0, 0, Trans.position.z - level.TileDict [hitTile.TileIndex].TopCenter.z));
				MasterAudio.PlaySound ("sound_battle_brick_appoint");
			}
			if (isAllowOpenTile) {
				PoolUtil.SpawnTransform (Trans, operationPoolName, "tx_cj_pressbrick", level.TileDict [hitTile.TileIndex].TopCenter + new Vector3 (0, 0, Trans.position.z - level.TileDict [hitTile.TileIndex].TopCenter.z));
				SetClickTileScale (hitTile);
			}
		}
	}

	private void OnTouchUp (Gesture gesture) {
		if (!IsLeveling)
			return;
		FightMineLevelTile hitTile = GetHitTile (gesture.position);
		if (hitTile != null) {
			// Processing starts only when the release is over a tile; isTouchDown resets either
			// way.
			CheckOpenNewTile ();
		}
		isTouchDown = false;
	}

	private void OnSwipeStart (Gesture gesture) {
		if (!IsLeveling)
			return;
		if (FairyGUI.Stage.isTouchOnUI) {
			return;
		}
		FightMineLevelTile hitTile = GetHitTile (gesture.position);
		if (hitTile != null) {
			Vector3 worldPos = MainCamera.ScreenToWorldPoint (gesture.position);
			bool isOpened, isSelectedTile, isAllowOpenTile;
			CheckSelectedTileToList (hitTile.TileIndex, out isOpened, out isSelectedTile, out isAllowOpenTile);
			if (isOpened) {
				PoolUtil.SpawnTransform (Trans, operationPoolName, "tx_cj_click", level.TileDict [hitTile.TileIndex].TopCenter + new Vector3 (0, 0, Trans.position.z - level.TileDict [hitTile.TileIndex].TopCenter.z));
			}
			// Unlike a tap, this also fires for an already selected tile, and the check has by
			// then cut the path back to that tile.
			if (isAllowOpenTile || isSelectedTile) {
				pressBrickEffect = PoolUtil.SpawnTransform (Trans, operationPoolName, "tx_cj_swipebrick", level.TileDict [hitTile.TileIndex].TopCenter + new Vector3 (0, 0, Trans.position.z - level.TileDict [hitTile.TileIndex].TopCenter.z));
				SetSwipeTileScale (hitTile);
			}
		}
	}
	/// <summary>
	/// Non-null only while a drag that began on an accepted tile is active; OnSwipe and OnSwipeEnd
	/// act only when it is set.
	/// </summary>
	private Transform pressBrickEffect;
	private void OnSwipe (Gesture gesture) {
		if (!IsLeveling)
			return;
		if (pressBrickEffect) {
			Vector3 worldPos = MainCamera.ScreenToWorldPoint (gesture.position);
			pressBrickEffect.position = new Vector3 (worldPos.x, worldPos.y, pressBrickEffect.position.z);

			FightMineLevelTile hitTile = GetHitTile (gesture.position);
			// Requiring a non-empty path means a drag only extends or trims a path; it cannot
			// start one.
			if (hitTile != null && selectedTileIndexs.Count > 0)
			{
				bool isOpened, isSelectedTile, isAllowOpenTile;
				CheckSelectedTileToList (hitTile.TileIndex, out isOpened, out isSelectedTile, out isAllowOpenTile);
				if (isAllowOpenTile || isSelectedTile) {
					SetSwipeTileScale (hitTile);
				}
			}
		}
	}

	private void OnSwipeEnd (Gesture gesture) {
		if (!IsLeveling)
			return;
		if (pressBrickEffect) {
			PoolUtil.DespawnTransform (operationPoolName, pressBrickEffect);
			pressBrickEffect = null;

			FightMineLevelTile hitTile = GetHitTile (gesture.position);
			if (hitTile != null && selectedTileIndexs.Count > 0) {
				bool isOpened, isSelectedTile, isAllowOpenTile;
				CheckSelectedTileToList (hitTile.TileIndex, out isOpened, out isAllowOpenTile, out isSelectedTile);
			}
		}
		// Runs even if no drag effect existed, so the hovered tile is always reset and the path is
		// dispatched.
		SetSwipeTileScale (null);
		CheckOpenNewTile ();
	}

	// -------------------------- handler of easytouch --------------------------

	private void SetClickTileScale (FightMineLevelTile newTile) {
		if (newTile != null) {
			if (newTile.IsOpened)
				return;
			// Tweens to scale 1 and back, 0.2 s each way; opened tiles are skipped.
			newTile.Trans.DOScale(1f, 0.2f).SetLoops(2, LoopType.Yoyo);
			MasterAudio.PlaySound ("sound_battle_brick_appoint");
		}
	}

	private void SetSwipeTileScale(FightMineLevelTile newTile) {
		// The sound and the tweens fire only when the hovered tile changes; passing null just
		// shrinks the previous tile.
		if (curSwipeTile == newTile)
			return;
		if (curSwipeTile != null) {
			if (!curSwipeTile.IsOpened) {
				curSwipeTile.Trans.DOScale (1f, 0.2f);
			}
		}
		if (newTile != null) {
			if (!newTile.IsOpened) {
				newTile.Trans.DOScale (1.2f, 0.2f);
			}
		}
		curSwipeTile = newTile;
		if (newTile != null) {
			MasterAudio.PlaySound ("sound_battle_brick_appoint");
		}
	}

	private void OpenTileFinished () {
		if (!IsLeveling)
			return;
		// Needs a non-empty path; the head is the tile that has just opened.
		selectedTileDict.Remove (selectedTileIndexs [0]);
		selectedTileIndexs.RemoveAt (0);
		// Releasing the lock before CheckOpenNewTile lets the next path entry be dispatched at
		// once.
		isOperationProcess = false;
		if (IsLeveling) {
			CheckOpenNewTile ();
		}
	}

	private void CheckOpenNewTile () {
		if (isOperationProcess)
			return;
		if (selectedTileIndexs.Count == 0)
			return;
		isOperationProcess = true;
		OpenTileObject obj = selectedTileDict [selectedTileIndexs [0]];
		// Only the head is sent; its two callbacks arrive through MovePlayerToLastTileCallback and
		// MovePlayerToTileCallback.
		this.GetInstance<MovePlayerToTileSignal> ().Dispatch (selectedTileIndexs [0], MovePlayerToLastTileCallback, MovePlayerToTileCallback);
	}

	private void MovePlayerToLastTileCallback (int moveToTileIndex, System.Action callback)
	{
		if (selectedTileIndexs.Count == 0)
			return;
		MsgMineLevel msg = dm.GetData <MsgMineLevel> ();
		// Records moveToTileIndex as the current tile, which CheckSelectedTileToList then refuses
		// to select.
		msg.tileIndex = moveToTileIndex;

		bool isYaoshiEnough, isXingliEnough, isYaoshibuzu, isXinglibuzu;
		level.CheckAllowMoveToTile (selectedTileIndexs [0], out isYaoshiEnough, out isXingliEnough, out isYaoshibuzu, out isXinglibuzu);
		if (isYaoshiEnough || isXingliEnough) {
			// A shortage requests moveToTileIndex rather than the head, drops the whole path,
			// unlocks processing and shows MessageBoxYaoshibuzu with type 0 or 1.
			if (isYaoshibuzu || isXinglibuzu) {
				RequestOpenMineLevelTile request = new RequestOpenMineLevelTile ();
				request.Request (moveToTileIndex);
				isOperationProcess = false;
				ClearSelectedOpenTileIndexs ();

				MsgMineLevel msg1 = dm.GetData<MsgMineLevel> ();
				int propCount = (int)PlayerUtil.GetPropCount (msg1.propDict, 7L);
				DictMineLevel mineLevel = db.Get <DictMineLevel> (msg1.dictMineLevelId);
				int yaoshiCount = mineLevel.yaoshiCount;
				// 做弹出信息
				if (isYaoshibuzu) {
					ui.ShowWindow ("MessageBoxYaoshibuzu", 0, propCount, yaoshiCount);
				}
				if (isXinglibuzu) {
					ui.ShowWindow ("MessageBoxYaoshibuzu", 1, propCount, yaoshiCount);
				}
			}
			else {
				// UseYaoshiSignal gets the head tile's position, and the open request and
				// continuation run only when its callback fires.
				this.GetInstance<UseYaoshiSignal>().Dispatch (level.TileDict [selectedTileIndexs [0]].Trans.position, () =>{
					RequestOpenMineLevelTile request1 = new RequestOpenMineLevelTile();
					request1.Request ( selectedTileIndexs [0]);
					if (callback != null) {
						callback.Invoke();
					}
				});
			}
		}
		else {
			// With neither flag set the head is requested at once.
			RequestOpenMineLevelTile request2 = new RequestOpenMineLevelTile();
			request2.Request ( selectedTileIndexs [0]);
			if (callback != null) {
				callback.Invoke();
			}
			// 放置新手引导功能
			if (!level.TileDict [selectedTileIndexs [0]].IsOpened) {
				DictMineLevelTile mineTile = level.TileDict [selectedTileIndexs [0]].DictMineLevelTile;
				MsgPlayer msgPlayer = dm.GetData <MsgPlayer> ();
				// Each guide window shows until its local counter in MsgPlayer reaches guideTimes.
				if (mineTile.tileGuideId > 0 && msgPlayer.tileGuideTimesArray[mineTile.tileGuideId] < db.Get <DictMineLevelTileGuide> (mineTile.tileGuideId).guideTimes) {
					msgPlayer.tileGuideTimesArray[mineTile.tileGuideId]++;
					ui.ShowWindow ("Jiaoxue", 1, mineTile.tileGuideId);
				}
			}
		}
	}

	/// <summary>
	/// Move half of a tile: it removes the tile's path effects and may complete it if the request
	/// half has already arrived.
	/// </summary>
	private void MovePlayerToTileCallback (int tileId) {
		if (selectedTileDict.ContainsKey (tileId)) {
			OpenTileObject obj = selectedTileDict [tileId];
			obj.ClearOperationEffect ();
			obj.isMoveToTileFinished = true;
			obj.CheckFinished ();
		}
	}

	// -------------------------- checker --------------------------

	private FightMineLevelTile GetHitTile (Vector2 screenPos)
	{
		Ray ray = MainCamera.ScreenPointToRay (screenPos);
		RaycastHit hit;
		// Returns null when nothing is hit or when the hit object has no FightMineLevelTile.
		if (Physics.Raycast (ray, out hit)) {
			GameObject obj = hit.collider.gameObject;
			FightMineLevelTile hitTile = obj.GetComponent<FightMineLevelTile> ();
			return hitTile;
		}
		return null;
	}

	// 将tile添加到list
	private void CheckSelectedTileToList (int tileIndex, out bool isOpened, out bool isSelectedTile, out bool isAllowOpenTile)
	{
		isOpened = false;
		isAllowOpenTile = false;
		isSelectedTile = false;
		MsgMineLevel msg = dm.GetData <MsgMineLevel> ();
		if (msg.tileIndex == tileIndex) {
			return;
		}
		if (selectedTileIndexs.Contains (tileIndex)) {
			isSelectedTile = true;
			int selectedIndex = selectedTileIndexs.IndexOf (tileIndex);
			if (isOperationProcess && selectedIndex == 0) {
				return;
			}
			// Example: path [5,6,7,8] and a touch on 6 (index 1) removes 7 and 8, leaving [5,6];
			// touching 8 changes nothing.
			if (selectedIndex == selectedTileIndexs.Count - 1) {
				return;
			}
			int fromToItemIndex = selectedIndex + 1;
			RemoveSelectedOpenTiles (fromToItemIndex, selectedTileIndexs.Count - fromToItemIndex);
		}
		else if (level.TileDict [tileIndex].IsOpened){
			if (selectedTileIndexs.Count == 0) {
				isOpened = true;
				AddMoveTile (tileIndex);
			}
		}
		else {
			int levelWidth = role.GetLevelWidth ();
			int levelHeight = role.GetLevelHeight ();
			// A path holding only a move tile takes the else branch, so the new tile must border
			// an opened tile rather than the move tile.
			if (IsSelectedHaveOpenTile) {
				int curTileIndex = selectedTileIndexs [selectedTileIndexs.Count - 1];
				// Example with width 5 and last tile 7: new tile 12 takes upLineName and new tile
				// 2 takes downLineName.
				if (IsUpTile (curTileIndex, tileIndex, levelWidth)) {
					AddOpenTile (curTileIndex, tileIndex, upLineName);
					isAllowOpenTile = true;
				}
				else if (IsDownTile (curTileIndex, tileIndex, levelWidth)) {
					AddOpenTile (curTileIndex, tileIndex, downLineName);
					isAllowOpenTile = true;
				}
				else if (IsLeftTile (curTileIndex, tileIndex) && curTileIndex / levelWidth == tileIndex / levelWidth) {
					AddOpenTile (curTileIndex, tileIndex, leftLineName);
					isAllowOpenTile = true;
				}
				else if (IsRightTile (curTileIndex, tileIndex) && curTileIndex / levelWidth == tileIndex / levelWidth) {
					AddOpenTile (curTileIndex, tileIndex, rightLineName);
					isAllowOpenTile = true;
				}
			}
			else {
				List<int> openedIds = role.GetOpenedTileIds ();
				// The new tile qualifies when one of its in-grid neighbours is in role's opened
				// list.
				if (IsFirstLine (tileIndex, levelWidth)
					|| IsUpTileInList (tileIndex, levelWidth, openedIds)
						|| IsDownTileInList (tileIndex, levelWidth, levelHeight, openedIds)
						|| IsLeftTileInList (tileIndex, levelWidth, openedIds)
						|| IsRightTileInList (tileIndex, levelWidth, openedIds)) {
					AddOpenTileFirst (tileIndex);
					isAllowOpenTile = true;
				}
			}
		}
	}
	
	/// <summary>
	/// True once any unopened tile has an entry created through AddOperationEffect.
	/// </summary>
	private bool IsSelectedHaveOpenTile {
		get {
			foreach (KeyValuePair<int, OpenTileObject> kvpair in selectedTileDict) {
				if (kvpair.Value.IsOpenTile)
					return true;
			}
			return false;
		}
	}
	
	private void AddMoveTile (int tileId) {
		OpenTileObject obj = new OpenTileObject ();
		// A move tile gets no effects, so IsSelectedHaveOpenTile stays false for it.
		obj.IsOpenTile = false;
		selectedTileDict.Add (tileId, obj);

		selectedTileIndexs.Add (tileId);
	}
	
	private void AddOpenTileFirst (int tileId) {
		Transform point = PoolUtil.SpawnTransform (Trans, operationPoolName, pointName, level.TileDict [tileId].TopCenter + new Vector3 (0, 0, Trans.position.z - level.TileDict [tileId].TopCenter.z));
		AddOperationEffect (tileId, point); 
		selectedTileIndexs.Add (tileId);
	}
	
	private void AddOpenTile (int lastId, int tileId, string lineName) {
		// The line is placed at the new tile and stored under both ends, so clearing either end
		// despawns it.
		Transform line = PoolUtil.SpawnTransform (Trans, operationPoolName, lineName, level.TileDict [tileId].TopCenter + new Vector3 (0, 0, Trans.position.z - level.TileDict [tileId].TopCenter.z));
		AddOperationEffect (lastId, line);
		AddOperationEffect (tileId, line);
		
		Transform point = PoolUtil.SpawnTransform (Trans, operationPoolName, pointName, level.TileDict [tileId].TopCenter + new Vector3 (0, 0, Trans.position.z - level.TileDict [tileId].TopCenter.z));
		AddOperationEffect (tileId, point); 
		
		selectedTileIndexs.Add (tileId);
	}

	private void AddOperationEffect (int tileId, Transform effectTrans)
	{
		OpenTileObject obj = null;
		if (selectedTileDict.ContainsKey (tileId)) {
			obj = selectedTileDict [tileId];
		} else {
			obj = new OpenTileObject();
			obj.IsOpenTile = true;
			selectedTileDict.Add (tileId, obj);
		}
		obj.AddOperationEffect (effectTrans);
	}

	private void RemoveSelectedOpenTiles (int fromIndex, int count)
	{
		// Effects are despawned before the dictionary entries are removed, and the list range is
		// removed last so that indices stay valid in the loop.
		for (int i = fromIndex; i < fromIndex + count; i++) {
			OpenTileObject obj = selectedTileDict [selectedTileIndexs [i]];
			obj.ClearOperationEffect ();
			selectedTileDict.Remove (selectedTileIndexs [i]);
		}
		selectedTileIndexs.RemoveRange (fromIndex, count);
	}
	
	private bool IsUpTile (int checkId, int curId, int levelWidth)
	{
		return checkId == curId - levelWidth;
	}
	
	private bool IsDownTile (int checkId, int curId, int levelWidth)
	{
		return checkId == curId + levelWidth;
	}
	
	private bool IsLeftTile (int checkId, int curId)
	{
		return checkId == curId - 1;
	}
	
	private bool IsRightTile (int checkId, int curId) 
	{
		return checkId == curId + 1;
	}

	private void ClearSelectedOpenTileIndexs ()
	{
		foreach (KeyValuePair<int, OpenTileObject> kvpair in selectedTileDict) {
			kvpair.Value.ClearOperationEffect ();
		}
		selectedTileDict.Clear ();
		selectedTileIndexs.Clear ();
	}

	private bool IsFirstLine (int tileId, int levelWidth)
	{
		return false;
	}

	private bool IsUpTileInList (int tileId, int levelWidth, List<int> list)
	{
		// Index above width - 1 means the tile is not in the first row.
		return list.Contains (tileId - levelWidth) && tileId > levelWidth - 1;
	}

	private bool IsDownTileInList (int tileId, int levelWidth, int levelHeight, List<int> list)
	{
		// Example with width 5 and height 4: tile 17 fails 17 < 15, so it has no neighbour below
		// the last row.
		return list.Contains (tileId + levelWidth) && tileId < levelWidth * levelHeight - levelWidth;
	}

	private bool IsLeftTileInList (int tileId, int levelWidth, List<int> list)
	{
		// A tile in column 0 never counts the end of the previous row as its left neighbour.
		return list.Contains (tileId - 1) && tileId % levelWidth != 0;
	}

	private bool IsRightTileInList (int tileId, int levelWidth, List<int> list)
	{
		return list.Contains (tileId + 1) && tileId % levelWidth != levelWidth - 1;
	}
}
