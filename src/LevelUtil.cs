/*
 * Helpers around mine levels: applying server attribute updates to a level-add dictionary, reading
 * a level from it, picking a light name and handling the end of a mine level. ShowChuansongmen
 * records the completed wuxian level and notifies listeners. It then ends the level at once or,
 * when a next level exists and refresh times remain, opens a confirm window whose callbacks send
 * the follow-up request.
 */
using System.Collections.Generic;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

public class LevelUtil
{
    public static void UpdateAttributes(
        Dictionary<int, int[]> fenglinhuoshanLevelAdd, List<MsgAttributeUpdate> attributeUpdateList)
    {
        // A null or empty list leaves the dictionary untouched.
        if (attributeUpdateList == null || attributeUpdateList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < attributeUpdateList.Count; i++)
        {
            MsgAttributeUpdate attributeUpdate = attributeUpdateList[i];
            switch ((EnumDataUpdateMode)attributeUpdate.updateMode)
            {
                // add replaces an existing entry instead of summing, and update writes through the
                // indexer, which also inserts a missing key, so both modes store the same array.
                case EnumDataUpdateMode.add:
                    if (fenglinhuoshanLevelAdd.ContainsKey(attributeUpdate.attributeType))
                    {
                        fenglinhuoshanLevelAdd[attributeUpdate.attributeType] = attributeUpdate.attributeData;
                    }
                    else
                    {
                        fenglinhuoshanLevelAdd.Add(attributeUpdate.attributeType, attributeUpdate.attributeData);
                    }
                    break;
                case EnumDataUpdateMode.update:
                    fenglinhuoshanLevelAdd[attributeUpdate.attributeType] = attributeUpdate.attributeData;
                    break;
                // Removing an absent key is a no-op, and modes not listed here are skipped.
                case EnumDataUpdateMode.remove:
                    fenglinhuoshanLevelAdd.Remove(attributeUpdate.attributeType);
                    break;
            }
        }
    }

    public static int GetFenglinhuoshanLevel(Dictionary<int, int[]> attribyteDict, int attributeType)
    {
        if (attribyteDict.ContainsKey(attributeType))
        {
            // The level is slot 0 of the attribute's array; an absent type reads as 0.
            return attribyteDict[attributeType][0];
        }
        else
        {
            return 0;
        }
    }

    public static string GetLightName(bool isHeian, bool isHuoba)
    {
        // isHeian takes priority over isHuoba; with both false the default name is returned.
        if (isHeian)
        {
            return "heianLight";
        }
        if (isHuoba)
        {
            return "huobaLight";
        }
        return "guangmingLight";
    }

    public static void ShowChuansongmen(int tileIndex, int dictMineLevelId)
    {
        DictMineLevel dictMineLevel = DbManager.Instance.Get<DictMineLevel>(dictMineLevelId);
        MsgPlayer player = DataManager.Instance.GetData<MsgPlayer>();
		// Completion is recorded and the signal sent before any prompt, so this happens whichever
		// way the player answers.
		PlayerUtil.UpdateCompletedWuxianLevel(player, dictMineLevel.wuxianLevelId);
        BaseContext.GetInstance<UpdateCompletedWuxianLevelSignal>().Dispatch();
        // The next level is the row whose wuxianLevelId is one higher.
        string sql = string.Format(
            "select * from DictMineLevel where wuxianLevelId = {0}",
            dictMineLevel.wuxianLevelId + 1);
        DictMineLevel nextDictMineLevel = DbManager.Instance.Get<DictMineLevel>(sql);
        // The prompt appears only when a next level exists and refreshTimes is positive; otherwise
        // the level is ended straight away.
        if (nextDictMineLevel != null && player.wuxianLevelTimeUp.refreshTimes > 0)
        {
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
            // Cancelling ends the current level just as the no-prompt path does.
            confirmBoxObject.onCancel = delegate ()
            {
                RequestOverMineLevel request = new RequestOverMineLevel();
                request.Request(tileIndex, true);
                FGUIManager.Instance.CloseWindow("ChuansongConfirm");
            };
            confirmBoxObject.onOk = delegate ()
            {
				// On OK, too little of prop 3 against costPower or a full hero roster shows a
				// popup and leaves the window open; only when both checks pass is the next level
				// requested and the window closed.
				if (!PlayerUtil.IsPropReady(player.propDict, 3, dictMineLevel.costPower))
				{
                    FGUIManager.Instance.ShowWindowForce("PopupMessage",
                        (int)EnumPopupMessageType.ONLY_TEXT,
                        LanguageUtil.GetText(EnumLanguageTextId.mianbaoBuzu));
					return;
				}
                DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
                if (player.heroDict.Count >= dictPlayer.maxHeroCount)
                {
                    FGUIManager.Instance.ShowWindowForce("PopupMessage",
                        (int)EnumPopupMessageType.ONLY_TEXT,
                        LanguageUtil.GetText(EnumLanguageTextId.chaochuyongbingshangxian));
                }
                else
                {
                    RequestCreateMineLevel command = new RequestCreateMineLevel();
                    command.Request(nextDictMineLevel.id);
                    FGUIManager.Instance.CloseWindow("ChuansongConfirm");
                }
            };
            FGUIManager.Instance.ShowWindow("ChuansongConfirm", confirmBoxObject);
        }
        else
        {
            RequestOverMineLevel request = new RequestOverMineLevel();
            request.Request(tileIndex, true);
        }
    }
}
