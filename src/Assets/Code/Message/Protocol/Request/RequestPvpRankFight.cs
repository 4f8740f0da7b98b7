/*
 * Starts a ranked PVP fight against a chosen opponent. Request stores the opponent's ranking and
 * id and opens the fight-transition window; the server call (operation 18) goes out only when that
 * window calls back OnShown. The response handler first checks the int at key 2. If it is not 1,
 * the handler refreshes ranked-PVP data and pops up a server-chosen message. If it is 1, the
 * handler also stores the fight record, sets the static FightPvpRank.onFightBegin hook and loads
 * the PVP scene. That hook later shows the fight window and then the win or loss window.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GallaTra.Message;
using HellWarriorsBase.Message;
using HellWarriors.Enum;
using UnityEngine.SceneManagement;

public class RequestPvpRankFight : MessageRequest {
    /// <summary>
    /// Both fields carry Request's arguments over to OnShown, because the send is deferred until
    /// the transition window reports it has been shown.
    /// </summary>
    private int enemyRanking;
    private long enemyId;
    public RequestPvpRankFight()
        : base() {

    }
    public void Request(int enemyRanking, long enemyId) {
        this.enemyRanking = enemyRanking;
        this.enemyId = enemyId;
        // OnShown is handed to the window as a callback, so nothing is sent before the transition
        // window is up.
        ui.ShowWindow(WinNames.FightTransition, new object[] {
            new Action(OnShown)
        });
    }
    private void OnShown() {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        // Request keys are 2 for the ranking and 3 for the opponent id; the response reuses keys 2
        // to 4 with different meanings.
        messageContent.Add((byte)2, enemyRanking);
        messageContent.Add((byte)3, enemyId);
        SetOperationRequest(
            Actor.server,
            (byte)18,
            messageContent,
            true,
            false
        );
    }
    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        // Any non-success code returns here without touching data or UI in this handler.
        if (returnCode != ReturnCode.Success) {
            return;
        }
        // Only the value 1 takes the fight branch; every other value, such as 0, takes the message
        // branch below.
        bool isFightWin = ((int)param[(byte)2]) == 1;
        if (!isFightWin)
            {
                // In this branch key 3 is the rank info and key 4 a language text id. In the fight
                // branch key 3 is the fight record and key 4 the rank info, so the keys are not
                // interchangeable.
                MsgPvpRank pvpRankInfo = ProtocolUtil.Deserialize<MsgPvpRank>(param[(byte)3]);
                EnumLanguageTextId text = (EnumLanguageTextId)((int)param[(byte)4]);
                // The rank data is added first; the three signals then hand its refresh timer,
                // exchange hero list and cooldown timer to listeners.
                DataUtil.AddPvpRank(pvpRankInfo);
                GetInstance<PvpRankTimeUpSignal>().Dispatch(pvpRankInfo.refreshTimeUp,pvpRankInfo.duihuanHeroGenList);
                GetInstance<PvpRankCdTimeUpSignal>().Dispatch(pvpRankInfo.cdTimeUp);
                GetInstance<UpdatePvpRankSignal>().Dispatch();
                ui.ShowWindowForce(WinNames.PopupMessage, new object[] {
                        EnumPopupMessageType.OK,
                        LanguageUtil.GetText(text)
                    });
            }
            else
            {
                MsgPvpRankFight pvpFight = ProtocolUtil.Deserialize<MsgPvpRankFight>(param[(byte)3]); 
                MsgPvpRank pvpRankInfo = ProtocolUtil.Deserialize<MsgPvpRank>(param[(byte)4]);
                DataUtil.AddPvpRank(pvpRankInfo);
                GetInstance<PvpRankTimeUpSignal>().Dispatch(pvpRankInfo.refreshTimeUp,pvpRankInfo.duihuanHeroGenList);
                GetInstance<PvpRankCdTimeUpSignal>().Dispatch(pvpRankInfo.cdTimeUp);
                GetInstance<UpdatePvpRankSignal>().Dispatch();
                // The hook is assigned before LoadScene below. The delegate captures pvpFight and
                // this request's ui, so it still reaches them after this handler has returned.
                FightPvpRank.onFightBegin = delegate {
                    ui.CloseBackupWindow();
                    ui.ShowWindow(WinNames.PvpFight);
                    // The completion delegate picks the result window: a fightResult of 1 shows
                    // PvpWin, and any other value shows PvpLost.
                    GetInstance<EnterPvpRankSignal>().Dispatch(pvpFight, delegate {
                        if (pvpFight.fightProcess.fightResult == 1) {
                            ui.ShowWindow(WinNames.PvpWin);
                        } else {
                            ui.ShowWindow(WinNames.PvpLost);
                        }
                    });
                    // The transition window is closed last, after the fight window has been
                    // opened.
                    ui.CloseWindow(WinNames.FightTransition);
                };
                // The scene is loaded by the name produced by the enum member's ToString.
                SceneManager.LoadScene(SceneType.FightPvpRank.ToString());
                GameGlobal gameGlobal = dm.GetData<GameGlobal>();
                gameGlobal.isFighting = true;
                Debug.Log("RequestPvpRankFight complete");
            }
    }
}
