using UnityEngine;

// The ground above the level: fixed, unbreakable tiles (negative indices) like the level's start tile
public partial class FightMineLevel
{
    public int floorRows = 2;

    private void CreateFloorTiles(out Vector2 floorSize)
    {
        int tileId = msgMineLevel.tileIdArray[msgMineLevel.tileIndex];
        for (int index = -floorRows * dictMineLevel.width; index < 0; index++)
        {
            AddFixedTile(index, tileId, GetMineLevelTileBackId(index, dictMineLevel.backTileList));
        }
        floorSize = new Vector2(dictMineLevel.width * tileSize.x, floorRows * tileSize.y);
    }
}
