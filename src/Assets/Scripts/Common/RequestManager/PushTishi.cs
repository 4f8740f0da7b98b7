/*
 * Turns a server language text id into UI: goumaiCishuBuzu opens the BuyJinbi confirm flow,
 * zuanshiBuzu offers the Shangcheng window, and any other id shows its localized text and logs the
 * string under value2.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using strange.extensions.context.api;
using System;
using System.Collections.Generic;

/// <summary>
///错误信息通知，服务端通知客户端的方式
/// </summary>
class PushTishi : MessageRequest
{
    public PushTishi() : base()
    {
    }

    protected override void GetOperationResponse(int eventCode, Dictionary<byte, object> param)
    {
        // value must be a boxed int, or the cast throws.
        int languageTextId = (int)param[ParameterCode.value];

        if (languageTextId == (int)HellWarriors.Enum.EnumLanguageTextId.goumaiCishuBuzu) // 购买点击已经到上限
        {
            this.OnShowBuyJinbi();
        }
        else if (languageTextId == (int)HellWarriors.Enum.EnumLanguageTextId.zuanshiBuzu)
        {
            ConfirmBoxObject confirmObj = new ConfirmBoxObject();
            confirmObj.onOk = () =>
            {
                this.ui.ShowWindow("Shangcheng", false);
            };
            this.ui.ShowWindow("MaiZuanshiConfirm", confirmObj);
        }
        else
        {
            this.ui.ShowWindowForce("PopupMessage",
                1,
                LanguageUtil.GetText((HellWarriors.Enum.EnumLanguageTextId)languageTextId));
            // value2 is read only on this branch, so the two special ids need not send it.
            string content = (string)param[ParameterCode.value2];
            UnityEngine.Debug.Log(content);
        }
    }

    private void OnShowBuyJinbi()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
        // With no refresh times left, the limit message shows and no confirm dialog opens.
        if (player.buyJinbiTimesRefreshTimeUp.refreshTimes <= 0) // 购买点击已经到上限
        {
            this.ui.ShowWindowForce("PopupMessage",
                1,
                LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.goumaiCishuBuzu));
            return;
        }

        List<object> list = this.db.GetList<DictBuyJinbi>();
        // The row index equals purchases already used: buyJinbiTimes 10 and refreshTimes 7 pick
        // index 3, and the dialog args read 4 of 10.
        int index = dictPlayer.buyJinbiTimes - player.buyJinbiTimesRefreshTimeUp.refreshTimes;
        DictBuyJinbi dictBuyJinbi = (DictBuyJinbi)(list[index]);

        ConfirmBoxObject confirmObj = new ConfirmBoxObject();
        confirmObj.Args = new List<object>() { (dictPlayer.buyJinbiTimes - player.buyJinbiTimesRefreshTimeUp.refreshTimes + 1), dictPlayer.buyJinbiTimes };
        DictChapter dictChapter = this.db.Get<DictChapter>(player.openedMaxChapterId);
        // descr is a format string whose placeholder receives the simplified buyJinbiCount of the
        // chapter matching openedMaxChapterId.
        confirmObj.Content = string.Format(dictBuyJinbi.descr, MathUtil.Simplify1000ToStr(dictChapter.buyJinbiCount));
        confirmObj.onOk = () =>
        {
            // Checked when OK is pressed, using player.propDict; without enough ZUANSHI_ID it
            // offers Shangcheng instead of sending RequestBuyJinbi.
            if (!PlayerUtil.IsPropReady(player.propDict, HellWarriors.Enum.EnumProp.ZUANSHI_ID, dictBuyJinbi.costZuanshi))
            {
                ConfirmBoxObject confirmObj1 = new ConfirmBoxObject();
                confirmObj1.onOk = () =>
                {
                    this.ui.ShowWindow("Shangcheng", false);
                };
                this.ui.ShowWindow("MaiZuanshiConfirm", confirmObj1);
            }
            else
            {
                RequestBuyJinbi _msg = new RequestBuyJinbi();
                _msg.Request();
            }
        };
        this.ui.ShowWindow("MaiJinbiConfirm", confirmObj);
    }

}
