/*
 * Builds and drives a tile-grid level view, indexing tiles row-major as y * width + x with row 0
 * at the top edge (y = 0) and rows growing downward. Init clears any previous level, reads the
 * level's table entry, spawns every tile hidden along with the floor tiles, sets up the camera,
 * and then shows only the tiles under the camera view. Each camera-position signal reruns
 * DynamicUpdateTiles, which compares the new visible row and column range with the stored one and
 * shows or hides only the strips that entered or left. Release and ReleaseRes return the tiles,
 * clear both dictionaries and reset the range, so the next update rebuilds the view from scratch.
 */
using HellWarriorsBase;
using HellWarriorsBase.Application;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class FightMineLevel : BaseMono
{
    public FightMineLevelCamera fightCamera;
    public SFRenderer cameraRender;
    public FightMineLevelRole role;
    public FightMineLevelOperation operation;
    public Transform tileRoot;

    /// <summary>
    /// World size of one tile. It drives tile positions, map bounds and the camera width
    /// (cameraWidthTileCount * tileSize.x).
    /// </summary>
    public Vector2 tileSize = new Vector2(1, 1);
    /// <summary>
    /// Extra columns (x) and rows (y) kept around the view, read only by DynamicUpdateTiles1.
    /// </summary>
    public Vector2 dynamicUpdateOutSideTileCount = new Vector2(10, 3);
    public int cameraWidthTileCount = 7;

    private DictMineLevel dictMineLevel;
    private Bounds mapBounds;
    private MsgMineLevel msgMineLevel;

    //动态更新的格子
    private Dictionary<int, FightMineLevelTile> dynamicTileDict = new Dictionary<int, FightMineLevelTile>();
    //全部的格子
    private Dictionary<int, FightMineLevelTile> tileDict = new Dictionary<int, FightMineLevelTile>();

    /// <summary>
    /// Columns and rows currently shown by DynamicUpdateTiles1. That method replaces these lists
    /// wholesale after each update.
    /// </summary>
    private List<int> xTileIndexList = new List<int>();
    private List<int> yTileIndexList = new List<int>();
    /// <summary>
    /// Camera cell last seen by DynamicUpdateTiles1. While it stays the same, that method returns
    /// early.
    /// </summary>
    private int cameraXIndex = -1;
    private int cameraYIndex = -1;

    /// <summary>
    /// Static, so it is shared by every instance and is not cleared here. Start invokes it once
    /// after registering listeners.
    /// </summary>
    public static Action onFightBegin;

    /// <summary>
    /// Inclusive visible row and column range used by DynamicUpdateTiles. The value -1 marks that
    /// no range exists yet, which forces a full rebuild.
    /// </summary>
    private int topIndex = -1;
    private int bottomIndex = -1;
    private int leftIndex = -1;
    private int rightIndex = -1;

    /// <summary>
    /// Scratch range computed from the current camera corners before it is compared with the stored
    /// range.
    /// </summary>
    private int tempTopIndex;
    private int tempBottomIndex;
    private int tempLeftIndex;
    private int tempRightIndex;

    /// <summary>
    /// width * height, set by Init. AddLevelTile and RemoveLevelTile use it to reject flat indices
    /// outside the grid.
    /// </summary>
    private int tileCount;

    private void Start()
    {
        // Registration happens here, before tileDict is read below. That read requires Init to
        // have run and filled msgMineLevel and tileDict by this point.
        OnRegister();

        if (null != onFightBegin)
        {
            onFightBegin();
        }

        //开战后，是传送门时打开它
        if (tileDict[msgMineLevel.tileIndex].IsChuansongmen)
        {
            LevelUtil.ShowChuansongmen(msgMineLevel.tileIndex, msgMineLevel.dictMineLevelId);
        }
    }

    public void OnDestroy()
    {
        // Listeners are removed after the resources, while role and operation are still
        // referenced.
        ReleaseRes();
        OnRemove();
    }

    private void OnRegister()
    {
        GetInstance<EnterMineLevelSignal>().AddListener(Init);
        GetInstance<OpenLevelTileGetPropSignal>().AddListener(role.OpenLevelTileGetProps);
        GetInstance<OpenLevelTileGetAttributeSignal>().AddListener(role.OpenLevelTileGetAttributes);
        GetInstance<OpenLevelTileGetHeroSignal>().AddListener(role.OpenLevelTileGetHeros);
        GetInstance<OpenLevelTileGetBuffSignal>().AddListener(role.OpenLevelTileFirstUnitBuffUpdates);
        GetInstance<OpenLevelTileLifeChangeSignal>().AddListener(role.OpenLevelTileFirstUnitLifeChanges);
        GetInstance<OpenLevelTileUnitDeadSignal>().AddListener(role.OpenLevelTileUnitDead);
        GetInstance<OpenLevelTileFightSignal>().AddListener(role.OpenLevelTileFight);
        GetInstance<MovePlayerToTileSignal>().AddListener(role.MovePlayerToTileProcess);
        GetInstance<ReleaseFightSignal>().AddListener(Release);
        GetInstance<CameraPositionUpdateSignal>().AddListener(OnCameraPositionUpdate);
    }

    private void OnRemove()
    {
        GetInstance<EnterMineLevelSignal>().RemoveListener(Init);
        GetInstance<OpenLevelTileGetPropSignal>().RemoveListener(role.OpenLevelTileGetProps);
        GetInstance<OpenLevelTileGetAttributeSignal>().RemoveListener(role.OpenLevelTileGetAttributes);
        GetInstance<OpenLevelTileGetHeroSignal>().RemoveListener(role.OpenLevelTileGetHeros);
        GetInstance<OpenLevelTileGetBuffSignal>().RemoveListener(role.OpenLevelTileFirstUnitBuffUpdates);
        GetInstance<OpenLevelTileLifeChangeSignal>().RemoveListener(role.OpenLevelTileFirstUnitLifeChanges);
        GetInstance<OpenLevelTileUnitDeadSignal>().RemoveListener(role.OpenLevelTileUnitDead);
        GetInstance<OpenLevelTileFightSignal>().RemoveListener(role.OpenLevelTileFight);
        GetInstance<MovePlayerToTileSignal>().RemoveListener(role.MovePlayerToTileProcess);
        GetInstance<ReleaseFightSignal>().RemoveListener(Release);
        GetInstance<CameraPositionUpdateSignal>().RemoveListener(OnCameraPositionUpdate);
    }

    /// <summary>
    /// Calls Release first, so a new level replaces the old one's tiles, tweens and coroutines
    /// instead of adding to them.
    /// </summary>
    public void Init(MsgMineLevel mineLevel)
    {
        Release();

        msgMineLevel = mineLevel;

        var dictMineLevel = db.Get<DictMineLevel>(mineLevel.dictMineLevelId);
        this.dictMineLevel = dictMineLevel;
        // tileCount must be set before DynamicUpdateTiles, whose Add/Remove calls bound-check
        // against it.
        tileCount = dictMineLevel.width * dictMineLevel.height;
        var sizeDelta = new Vector3(dictMineLevel.width * tileSize.x, dictMineLevel.height * tileSize.y);
        // Centering at -height/2 puts the map's top edge at y = 0 and its left edge at x =
        // -width/2. For example, a 5x4 map with 1-unit tiles spans x -2.5..2.5 and y -4..0.
        Vector3 pos = new Vector3(0, -sizeDelta.y * 0.5f);

        mapBounds = new Bounds(pos, sizeDelta);

        Vector2 floorSize;
        CreateFloorTiles(out floorSize);
        CreateAllTiles();
        // The camera bounds reach from the map bottom (y = -H) up to floorSize.y above the top
        // edge, so the floor strip is inside the camera area. The camera starts on the current
        // tile's position.
        fightCamera.Init(new Bounds(new Vector3(0, (floorSize.y - mapBounds.size.y) * 0.5f), new Vector3(mapBounds.size.x, mapBounds.size.y + floorSize.y)), cameraWidthTileCount * tileSize.x, GetTilePosition(mineLevel.tileIndex));
        //动态创建格子
        DynamicUpdateTiles();
        // The role gets SetCameraTargetPosition so it can steer the camera. Operation is
        // initialised after role because it is handed the role.
        role.Init(this, mineLevel, SetCameraTargetPosition);
        operation.Init(this, role);

        SetLight(msgMineLevel);
    }

    //用添加固定格子的方式创建底下的格子
    private void AddFixedTile(int index, int tileId, int backId)
    {
        //已存在则不再添加
        if (tileDict.ContainsKey(index))
        {
            return;
        }
        // Spawned from the "tileTop" pool entry and left unopened. It is keyed by the same index
        // space as the level tiles, so an index taken here blocks a level tile of that index.
        var dictTile = db.Get<DictMineLevelTile>(tileId);
        var floorTile = PoolUtil.SpawnTransform(tileRoot, "tile", "tileTop").GetComponent<FightMineLevelTile>();
        floorTile.gameObject.name = "FixedTile " + index;
        floorTile.Init(index, GetTilePosition(index), dictTile);
        floorTile.SetBackId(backId);
        floorTile.SetOpened(false);
        tileDict.Add(index, floorTile);
    }

    //创建关卡的格子
    private void CreateAllTiles()
    {
        var tileCount = dictMineLevel.width * dictMineLevel.height;
        for (int i = 0; i < tileCount; i++)
        {
            //已存在则不再添加
            if (tileDict.ContainsKey(i))
            {
                return;
            }
            // Requires tileIdArray to hold at least width * height ids. Tiles start hidden and
            // only become visible through AddLevelTile.
            var dictTile = db.Get<DictMineLevelTile>(msgMineLevel.tileIdArray[i]);
            var tile = PoolUtil.SpawnTransform(tileRoot, "tile", "tile").GetComponent<FightMineLevelTile>();
            tile.gameObject.name = "FightLevelTile " + i;
            tile.Init(i, GetTilePosition(i), dictTile);
            tileDict.Add(i, tile);
            tile.SetTileShowState(false);
        }
        // Each backTileList entry is {backId, firstRow, lastRow}, with both rows inclusive. For
        // example, width 5 and {3, 2, 4} gives indices 10 up to (4+1)*5 - 1 = 24 back id 3. Every
        // tile in that range must already exist in tileDict.
        for (int i = 0; i < dictMineLevel.backTileList.Count; i++)
        {
            int fromIndex = dictMineLevel.backTileList[i][1] * dictMineLevel.width;
            int toIndex = (dictMineLevel.backTileList[i][2] + 1) * dictMineLevel.width;
            for (int j = fromIndex; j < toIndex; j++)
            {
                tileDict[j].SetBackId(dictMineLevel.backTileList[i][0]);
            }
        }
    }

    private void SetLight(MsgMineLevel mineLevel)
    {
        // Ambient light is forced to black before the role applies its own lighting.
        cameraRender.ambientLight = Color.black;
        role.SetLight();
    }

    public Dictionary<int, FightMineLevelTile> TileDict
    {
        get
        {
            return tileDict;
        }
    }

    public List<int> XTileIndexList
    {
        get
        {
            return xTileIndexList;
        }
    }

    public List<int> YTileIndexList
    {
        get
        {
            return yTileIndexList;
        }
    }

    /// <summary>
    /// Handed to role.Init as its camera callback.
    /// </summary>
    private void SetCameraTargetPosition(bool fightMode, Vector3 position)
    {
        fightCamera.SetCameraTargetPosition(fightMode, position);
    }

    /// <summary>
    /// Tiles are refreshed before the role reacts, so the role sees the updated visible set.
    /// </summary>
    private void OnCameraPositionUpdate()
    {
        DynamicUpdateTiles();
        role.OnCameraPositionUpdate();
    }

    /// <summary>
    /// Converts the camera corners to map-relative offsets. The y offset is negated because rows
    /// grow downward; it is then floored into tile rows and columns. For example, with 1-unit tiles
    /// a top at -0.3 gives row 0 and a bottom at -4.2 gives row 4. After a full first pass, the
    /// four edges are updated in the order top, bottom, left, right, and each stored edge is
    /// written back before the next is handled. Added strips span the new range, and removed strips
    /// span the stored range at that moment.
    /// </summary>
    private void DynamicUpdateTiles()
    {
        Vector2 topLeft = fightCamera.CameraLeftTop - MapLeftTop;
        Vector2 bottomRight = fightCamera.CameraRightBottom - MapLeftTop;

        tempTopIndex = Mathf.FloorToInt(-topLeft.y / tileSize.y);
        tempBottomIndex = Mathf.FloorToInt(-bottomRight.y / tileSize.y);
        tempLeftIndex = Mathf.FloorToInt(topLeft.x / tileSize.x);
        tempRightIndex = Mathf.FloorToInt(bottomRight.x / tileSize.x);

        // The -1 sentinel set by ReleaseRes or the initial values means nothing is shown yet, so
        // the whole rectangle is added.
        if (topIndex == -1 || bottomIndex == -1 || leftIndex == -1 || rightIndex == -1)
        {
            topIndex = tempTopIndex;
            bottomIndex = tempBottomIndex;
            leftIndex = tempLeftIndex;
            rightIndex = tempRightIndex;

            for (int i = topIndex; i <= bottomIndex; i++)
            {
                for (int j = leftIndex; j <= rightIndex; j++)
                {
                    AddLevelTile(i * dictMineLevel.width + j);
                }
            }
            return;
        }
        // Corner tiles can be visited by both a row strip and a column strip. This is harmless
        // because AddLevelTile and RemoveLevelTile skip tiles that are already in, or already out
        // of, dynamicTileDict.
        if (tempTopIndex != topIndex)
        {
            if (tempTopIndex < topIndex)
            {
                for (int i = tempTopIndex; i < topIndex; i++)
                {
                    for (int j = tempLeftIndex; j <= tempRightIndex; j++)
                    {
                        AddLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            else
            {
                for (int i = topIndex; i < tempTopIndex; i++)
                {
                    for (int j = leftIndex; j <= rightIndex; j++)
                    {
                        RemoveLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            topIndex = tempTopIndex;
        }
        if (tempBottomIndex != bottomIndex)
        {
            if (tempBottomIndex > bottomIndex)
            {
                for (int i = tempBottomIndex; i > bottomIndex; i--)
                {
                    for (int j = tempLeftIndex; j <= tempRightIndex; j++)
                    {
                        AddLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            else
            {
                for (int i = bottomIndex; i > tempBottomIndex; i--)
                {
                    for (int j = leftIndex; j <= rightIndex; j++)
                    {
                        RemoveLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            bottomIndex = tempBottomIndex;
        }
        if (tempLeftIndex != leftIndex)
        {
            if (tempLeftIndex < leftIndex)
            {
                for (int i = tempTopIndex; i <= tempBottomIndex; i++)
                {
                    for (int j = tempLeftIndex; j < leftIndex; j++)
                    {
                        AddLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            else
            {
                for (int i = topIndex; i <= bottomIndex; i++)
                {
                    for (int j = leftIndex; j < tempLeftIndex; j++)
                    {
                        RemoveLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            leftIndex = tempLeftIndex;
        }
        if (tempRightIndex != rightIndex)
        {
            if (tempRightIndex > rightIndex)
            {
                for (int i = tempTopIndex; i <= tempBottomIndex; i++)
                {
                    for (int j = tempRightIndex; j > rightIndex; j--)
                    {
                        AddLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            else
            {
                for (int i = topIndex; i <= bottomIndex; i++)
                {
                    for (int j = rightIndex; j > tempRightIndex; j--)
                    {
                        RemoveLevelTile(i * dictMineLevel.width + j);
                    }
                }
            }
            rightIndex = tempRightIndex;
        }
    }

    /// <summary>
    /// Alternative updater that keeps margin-padded, grid-clamped column and row lists instead of
    /// edges. It adds new columns across the new rows, then new rows across the new columns. It
    /// then removes dropped columns across the old rows, and dropped rows across the old columns.
    /// For example, view columns 3..9 with margin 10 on width 12 clamp to columns 0..11.
    /// </summary>
    private void DynamicUpdateTiles1(Vector2 cameraPos)
    {
        var cameraVector = cameraPos - MapLeftTop;
        var tempCameraXIndex = Mathf.CeilToInt(cameraVector.x / tileSize.x);
        var tempCameraYIndex = Mathf.CeilToInt(cameraVector.y / tileSize.y);
        // Returns early when the camera's tile cell is unchanged, so movement inside one cell
        // costs nothing.
        if (cameraXIndex == tempCameraXIndex && cameraYIndex == tempCameraYIndex)
        {
            return;
        }
        cameraXIndex = tempCameraXIndex;
        cameraYIndex = tempCameraYIndex;

        Vector2 topLeft = fightCamera.CameraLeftTop - MapLeftTop;
        Vector2 bottomRight = fightCamera.CameraRightBottom - MapLeftTop;

        var minXIndex = Mathf.CeilToInt(topLeft.x / tileSize.x);
        var minYIndex = Mathf.CeilToInt(-topLeft.y / tileSize.y);
        var maxXIndex = Mathf.CeilToInt(bottomRight.x / tileSize.x);
        var maxYIndex = Mathf.CeilToInt(-bottomRight.y / tileSize.y);

        var tempXIndexList = new List<int>();
        for (var xIndex = minXIndex - (int)dynamicUpdateOutSideTileCount.x; xIndex <= maxXIndex + dynamicUpdateOutSideTileCount.x; xIndex++)
        {
            if (xIndex >= 0 && xIndex < dictMineLevel.width)
            {
                tempXIndexList.Add(xIndex);
            }
        }
        var tempYIndexList = new List<int>();
        for (var yIndex = minYIndex - (int)dynamicUpdateOutSideTileCount.y; yIndex <= maxYIndex + dynamicUpdateOutSideTileCount.y; yIndex++)
        {
            if (yIndex >= 0 && yIndex < dictMineLevel.height)
            {
                tempYIndexList.Add(yIndex);
            }
        }

        foreach (var xIndex in tempXIndexList.Except(xTileIndexList))
        {
            for (var i = 0; i < tempYIndexList.Count; i++)
            {
                AddLevelTile(tempYIndexList[i] * dictMineLevel.width + xIndex);
            }
        }
        foreach (var yIndex in tempYIndexList.Except(yTileIndexList))
        {
            for (var i = 0; i < tempXIndexList.Count; i++)
            {
                AddLevelTile(yIndex * dictMineLevel.width + tempXIndexList[i]);
            }
        }
        foreach (var xIndex in xTileIndexList.Except(tempXIndexList))
        {
            for (var i = 0; i < yTileIndexList.Count; i++)
            {
                RemoveLevelTile(yTileIndexList[i] * dictMineLevel.width + xIndex);
            }
        }
        foreach (var yIndex in yTileIndexList.Except(tempYIndexList))
        {
            for (var i = 0; i < xTileIndexList.Count; i++)
            {
                RemoveLevelTile(yIndex * dictMineLevel.width + xTileIndexList[i]);
            }
        }
        xTileIndexList = tempXIndexList;
        yTileIndexList = tempYIndexList;
    }

    /// <summary>
    /// Re-reads the opened state from msgMineLevel every time a tile enters view, so a tile that
    /// scrolls back in reflects any change to openedIndexList. Requires tileDict to hold the index.
    /// </summary>
    private void AddLevelTile(int index)
    {
        if (index < 0 || index >= tileCount)
        {
            return;
        }
        if (dynamicTileDict.ContainsKey(index))
        {
            return;
        }
        tileDict[index].SetTileShowState(true);
        tileDict[index].SetOpened(GetTileOpened(index));
        dynamicTileDict.Add(index, tileDict[index]);
    }

    /// <summary>
    /// Only hides the tile; it stays in tileDict for reuse when it scrolls back in.
    /// </summary>
    private void RemoveLevelTile(int index)
    {
        if (index < 0 || index >= tileCount)
        {
            return;
        }
        if (!dynamicTileDict.ContainsKey(index))
        {
            return;
        }
        tileDict[index].SetTileShowState(false);
        dynamicTileDict.Remove(index);
    }

    /// <summary>
    /// Linear search of openedIndexList.
    /// </summary>
    private bool GetTileOpened(int index)
    {
        if (msgMineLevel.openedIndexList.Contains(index))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The first entry whose inclusive row range holds the tile's row wins, and 0 is returned when
    /// no range matches. For example, width 5 and index 12 give row 2, which matches {3, 2, 4} and
    /// returns 3.
    /// </summary>
    private int GetMineLevelTileBackId(int index, List<int[]> backTileList)
    {
        var y = MathUtil.Div(index, dictMineLevel.width);
        for (int i = 0; i < backTileList.Count; i++)
        {
            if (y >= backTileList[i][1] && y <= backTileList[i][2])
            {
                return backTileList[i][0];
            }
        }
        return 0;
    }

    /// <summary>
    /// (-width/2, 0) in world units, the origin for tile positions and camera offsets.
    /// </summary>
    private Vector2 MapLeftTop
    {
        get
        {
            return mapBounds.min + new Vector3(0, mapBounds.size.y);
        }
    }

    /// <summary>
    /// (width/2, -height) in world units.
    /// </summary>
    private Vector2 MapRightBottom
    {
        get
        {
            return mapBounds.min + new Vector3(mapBounds.size.x, 0);
        }
    }

    /// <summary>
    /// (0, 0) given the centering in Init.
    /// </summary>
    private Vector2 MapCenterTop
    {
        get
        {
            return MapLeftTop + new Vector2(mapBounds.size.x * 0.5f, 0);
        }
    }

    /// <summary>
    /// Places tile centers half a tile in from the top-left corner. For example, width 5 with
    /// 1-unit tiles and index 7 gives column 2, row 1, which is position (0, -1.5).
    /// </summary>
    public Vector3 GetTilePosition(int index)
    {
        var center = MapLeftTop;
        var xIndex = MathUtil.Mod(index, dictMineLevel.width);
        var yIndex = MathUtil.Div(index, dictMineLevel.width);
        return new Vector3((xIndex + 0.5f) * tileSize.x + center.x, center.y - yIndex * tileSize.y - (tileSize.y) * 0.5f, 0);
    }

    private Vector2 MapSize
    {
        get
        {
            return mapBounds.size;
        }
    }

    /// <summary>
    /// Besides the level's own resources, this clears every DOTween tween globally.
    /// </summary>
    public void Release()
    {
        ReleaseRes();
        DG.Tweening.DOTween.Clear(false);
    }

    /// <summary>
    /// Resetting the four edges to -1 makes the next DynamicUpdateTiles do a full rebuild. The
    /// method also stops all coroutines through CoroutineManager, unloads unused assets and forces
    /// a garbage collection, so it is costly to call often.
    /// </summary>
    private void ReleaseRes()
    {
        foreach (var item in tileDict)
        {
            item.Value.Release();
        }
        dynamicTileDict.Clear();
        tileDict.Clear();
        topIndex = bottomIndex = leftIndex = rightIndex = -1;

        role.Release();
        operation.Release();
        CoroutineManager.StopAllCoroutines();
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /// <summary>
    /// The tileId argument is used as a tileDict index. Flags are set only for tiles not yet
    /// opened. Boss and chuansongmen share the same prop id and the same yaoshiCount threshold, and
    /// a tile matching both conditions sets all four flags together.
    /// </summary>
    public void CheckAllowMoveToTile(int tileId, out bool isBoss, out bool isChuansongmen, out bool isYaoshiBuzuDaBoss, out bool isYaoshiBuzuChuansongmen)
    {
        isBoss = false;
        isYaoshiBuzuDaBoss = false;
        if (!tileDict[tileId].IsOpened && tileDict[tileId].IsBossTile)
        {
            isBoss = true;
            //钥匙不够
            if (!PlayerUtil.IsPropReady(msgMineLevel.propDict, 7, dictMineLevel.yaoshiCount))
            {
                isYaoshiBuzuDaBoss = true;
            }
        }
        isChuansongmen = false;
        isYaoshiBuzuChuansongmen = false;
        if (!tileDict[tileId].IsOpened && tileDict[tileId].IsChuansongmen)
        {
            isChuansongmen = true;
            //钥匙不够
            if (!PlayerUtil.IsPropReady(msgMineLevel.propDict, 7, dictMineLevel.yaoshiCount))
            {
                isYaoshiBuzuChuansongmen = true;
            }
        }
    }
}
