/*
 * Runs the login step that comes before server selection. Request either shows the LoginTengxun
 * choice window, when DebugSetting.isTengxun is set, or logs in at once. Every path shows the
 * waiting window and ends in GetServerState from both login callbacks; only the first callback
 * enables the notice. GetServerState posts JSON to getServerState.php and gets the reply straight
 * back from WebUtil.Post. It then auto-selects the last used server, broadcasts the server list
 * and shows the Cover and Login windows. It may also show and cache a notice.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GallaTra.Message;
using HellWarriorsBase.Message;
using System.IO;
using HellWarriors.Enum;
public class RequestServerState : MessageRequest {
    /// <summary>
    /// Written by whichever login callback runs (true from the first callback, false from the
    /// second) and read only at the end of GetServerState.
    /// </summary>
    private bool showGonggao;
    public RequestServerState()
        : base() {

    }
    public void Request() {
        if (DebugSetting.Instance.isTengxun) {
            // Each action closes the choice window, shows the waiting window and starts a login;
            // both of its callbacks lead to GetServerState.
            Action actionWX = () => {
                ui.CloseWindow(WinNames.LoginTengxun);
                // The waiting text is a Game Center prompt only when UserManager.Instance is a
                // GameCenterUserImpl; otherwise it is empty.
                string Text = UserManager.Instance is GameCenterUserImpl ? LanguageUtil.GetText(EnumLanguageTextId.dengluGamecenter) : String.Empty;
                ui.ShowWindowForce(WinNames.Waiting, new object[] {
                    true,Text
                });
                UserManager.Instance.Login((isSuccess, userId) => {
                    Debug.Log("Login result =" + isSuccess + ", userId = " + userId);
                    showGonggao = true;
                    GetServerState();
                }, (isSuccess, userId) => {
                    showGonggao = false;
                    GetServerState();
                });
            };
            Action actionQQ = () => {
                ui.CloseWindow(WinNames.LoginTengxun);
                string Text = UserManager.Instance is GameCenterUserImpl ? LanguageUtil.GetText(EnumLanguageTextId.dengluGamecenter) : String.Empty;
                ui.ShowWindowForce(WinNames.Waiting, new object[] {
                    true,Text
                });
                UserManager.Instance.Loginwx((isSuccess, userId) => {
                    Debug.Log("Login result =" + isSuccess + ", userId = " + userId);
                    showGonggao = true;
                    GetServerState();
                }, (isSuccess, userId) => {
                    showGonggao = false;
                    GetServerState();
                });
                
            };
            // The window gets both actions in the order actionWX, actionQQ and decides which one
            // to run.
            ui.ShowWindow(WinNames.LoginTengxun, new object[] {
                actionWX, actionQQ
            });

        } else {
            // The direct path without the choice window performs the same waiting-window and login
            // sequence as actionWX.
            string Text = UserManager.Instance is GameCenterUserImpl ? LanguageUtil.GetText(EnumLanguageTextId.dengluGamecenter) : String.Empty;
            ui.ShowWindowForce(WinNames.Waiting, new object[] {
                true,Text
            });
            UserManager.Instance.Login((isSuccess, userId) => {
                Debug.Log("Login result =" + isSuccess + ", userId = " + userId);
                showGonggao = true;
                GetServerState();
            }, (isSuccess, userId) => {
                showGonggao = false;
                GetServerState();
            });

        }

    }
    private void GetServerState() {
        GetServerStateSend jsonSend = new GetServerStateSend();
        // The body carries the user id, the saved language and the resource major version.
        jsonSend.identifier = UserManager.Instance.GetUserId();
        jsonSend.language = LanguageUtil.ReadLanguage();
        jsonSend.version = VersionUtil.GetResMajorVersion();

        // The URL is the channel's loginUrl joined by Path.Combine with the script name, and the
        // reply is used as soon as Post returns.
        GetServerStateReceive jsonReceive = WebUtil.Post<GetServerStateSend, GetServerStateReceive>(
            Path.Combine(DebugSetting.Instance.CurChannelConfiguration.loginUrl, "getServerState.php"),
            jsonSend);
        // On failure only the waiting window is closed; no login window or signal follows.
        if (!jsonReceive.isOk) {
            Debug.Log("GetServerState fail!!");
            ui.CloseWindow(WinNames.Waiting);
            return;
        }
        ui.CloseWindow(WinNames.Waiting);
        GetServerStateSuccess param = jsonReceive.param;
        List<MsgGameServer> msgServers = param.msgServers;
        int lastLoginId = param.lastLoginId;
        List<int> loginedIdList = param.loginedIdList;
        MsgGonggao msgGonggao =param.msgGonggao;
        // Auto-selection only happens when the list of logged-in server ids is non-empty. The loop
        // then stores and announces the first server whose id equals lastLoginId. For example,
        // with lastLoginId 5 and server ids [3, 5, 7] it picks index 1 and breaks; if no id
        // matches, nothing is selected.
        if (loginedIdList == null || loginedIdList.Count == 0) {

        } else {
            for (int i = 0; i < msgServers.Count; i++) {
                if (lastLoginId == msgServers[i].id) {
                    DataUtil.AddServer(msgServers[i]);
                    GetInstance<SelectServerSignal>().Dispatch(msgServers[i]);
                    break;
                }
            }
        }
        // The full list and the logged-in ids are broadcast whether or not a server was selected.
        GetInstance<ServerStateChangedSignal>().Dispatch(msgServers, loginedIdList);
        // All open windows are closed first, so Cover and Login are the only windows this path
        // leaves open.
        ui.CloseAllShowWindow();
        ui.ShowWindow(WinNames.Cover);
        ui.ShowWindow(WinNames.Login);


        // A notice is shown only if it came through the first login callback and the server sent
        // one.
        if (showGonggao && msgGonggao != null) {

            // The prefs are rewritten, with isShowGonggao set to 1, only when no content is saved
            // or the saved content differs; an unchanged notice leaves the prefs alone. The window
            // below opens in either case.
            if(!PlayerPrefs.HasKey("gonggaoContent") || ( PlayerPrefs.HasKey("gonggaoContent") && msgGonggao.content!=PlayerPrefs.GetString("gonggaoContent"))){
                PlayerPrefs.SetString("gonggaoTitle",msgGonggao.title);
                PlayerPrefs.SetString("gonggaoContent",msgGonggao.content);
                PlayerPrefs.SetInt("isShowGonggao",1);
            }

            ui.ShowWindow(WinNames.Gonggao, new object[] {
                msgGonggao
            });

        }
    }



    /// <summary>
    /// JSON body posted to getServerState.php.
    /// </summary>
    public class GetServerStateSend {
        public GetServerStateSend ( ){

        }
        public string identifier { get; set; }

        public string language { get; set; }

        public int version {get;set;}
    }
    /// <summary>
    /// Reply envelope; param is read only after isOk is checked.
    /// </summary>
    public class GetServerStateReceive {
        public GetServerStateReceive ( ){

        }
        public bool isOk { get; set; }
        public GetServerStateSuccess param { get; set; }
    }
    public class GetServerStateFail {
        public GetServerStateFail ( ){

        }
        public int failType { get; set; }
        public string failStr { get; set; }
    }
    /// <summary>
    /// Success payload: the server list, the last server id used, the logged-in server ids and an
    /// optional notice.
    /// </summary>
    public class GetServerStateSuccess {
        public GetServerStateSuccess ( ){

        }
        public List<MsgGameServer> msgServers { get; set; }

        public int lastLoginId { get; set; }

        public List<int> loginedIdList { get; set; }

        public MsgGonggao msgGonggao{ get; set;}
    }
}
