/*
 * Fills the server selection lists and measures each server's ping. UpdateServerList builds the
 * all-servers list, plus a second list for ids in loginedIds, then starts the PingIp coroutine.
 * PingIp resolves and pings each host in turn and stores the times in pingDict. It then writes the
 * times into both lists, and for a user with no logged-in servers it picks the quickest server.
 * Both a tapped item and the automatic choice go out through clickServerItemSignal.
 */
using System.Collections;
using System.Collections.Generic;
using GallaTra.Message;
using GallaTra.PBMessage;
using FairyGUI;
using Login;
using UnityEngine;

public class ServerView : BaseUiView
{
    UI_Server m_main;
    private List<MsgGameServer> msgServers;
    private bool isNewUser;

    public Signal<MsgGameServer> clickServerItemSignal = new Signal<MsgGameServer>();
    /// <summary>
    /// Keyed by server id; time holds milliseconds, or -1 when DNS or the ping failed or timed out.
    /// </summary>
    private Dictionary<int, PingInfo> pingDict = new Dictionary<int, PingInfo>();
    private const float PingTimeoutSeconds = 2f;

    class PingInfo{
        public string hostname { get; set; }
        public string ip { get; set; }
        public Ping ping { get; set; }
        public int time { get; set; }
    }

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen") as UI_Server;
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    public void UpdateServerList(List<MsgGameServer> msgServers, List<int> loginedIds)
    {
        this.msgServers = msgServers;
        GList logined = m_main.m_server.m_loginedList;
        GList allServers = m_main.m_server.m_allList;
        logined.RemoveChildrenToPool();
        allServers.RemoveChildrenToPool();
        for (int i = 0; i < msgServers.Count; i++)
        {
            MsgGameServer msgServer = msgServers[i];
            UI_Btn_ServerItem button = (UI_Btn_ServerItem)allServers.AddItemFromPool();
            // Controller index 0 marks an opened server and 1 a closed one; UpdateServersPingTime
            // uses this to decide whether to show a ping.
            button.m_label_state.m_ctrl_state.selectedIndex = msgServer.isOpened ? 0 : 1;
            button.title = msgServer.name;
            button.data = msgServer;
            button.onClick.Clear();
            button.onClick.Add(OnClickServerItem);
            if (loginedIds != null && loginedIds.Contains(msgServer.id))
            {
                UI_Btn_ServerItem button2 = (UI_Btn_ServerItem)logined.AddItemFromPool();
                button2.m_label_state.m_ctrl_state.selectedIndex = msgServer.isOpened ? 0 : 1;
                button2.title = msgServer.name;
                button2.data = msgServer;
                button2.onClick.Clear();
                button2.onClick.Add(OnClickServerItem);
            }
        }
        // Resizes each list to exactly its item count.
        logined.ResizeToFit(logined.numItems);
        allServers.ResizeToFit(allServers.numItems);
        // Having no logged-in servers, whether the list is null or empty, makes PingIp choose a
        // server automatically.
        this.isNewUser = loginedIds == null || loginedIds.Count==0;

        CreateAllServerPingCoroutine();
    }

    void OnClickServerItem(EventContext context)
    {
        GButton button = (GButton)context.sender;
        clickServerItemSignal.Dispatch((MsgGameServer)button.data);
    }

    void CreateAllServerPingCoroutine()
    {
        pingDict.Clear();
        if(msgServers == null || msgServers.Count == 0)
        {
            return;
        }
        for(int i=0; i < msgServers.Count; ++i)
        {
            // Add throws if two servers share an id.
            pingDict.Add(msgServers[i].id, new PingInfo{
                hostname = GetHostFromIpAndPort(msgServers[i].ip),
            });
        }

        CoroutineManager.StartCoroutine(PingIp());
    }

    string GetHostFromIpAndPort(string ip)
    {
        // Cuts at the last colon, so "abc:8080" gives "abc".
        int index = ip.LastIndexOf(":");
        return ip.Substring(0, index);
    }

    public IEnumerator PingIp()
    {
        foreach(var item in pingDict)
        {
            PingInfo info = item.Value;
            if (info.ping != null)
            {
                info.ping.DestroyPing();
            }
            if (string.IsNullOrEmpty(info.ip))
            {
                // The DNS lookup runs as a task polled once per frame, so the coroutine does not
                // block the main thread while waiting.
                var dnsTask = System.Net.Dns.GetHostAddressesAsync(info.hostname);
                while (!dnsTask.IsCompleted)
                {
                    yield return null;
                }
                if (dnsTask.IsFaulted || dnsTask.IsCanceled || dnsTask.Result.Length == 0)
                {
                    info.time = -1;
                    continue;
                }
                // Only the first resolved address is pinged.
                info.ip = dnsTask.Result[0].ToString();
            }
            info.ping = new Ping(info.ip);
            float pingStart = Time.unscaledTime;
            // Waits at least one frame, then until the ping finishes or 2 seconds of unscaled time
            // pass. Using unscaled time means time-scale changes do not stretch the timeout.
            do
            {
                yield return null;
            } while (!info.ping.isDone && Time.unscaledTime - pingStart < PingTimeoutSeconds);

            info.time = info.ping.isDone ? info.ping.time : -1;
        }
        UpdateServersPingTime(m_main.m_server.m_allList);
        UpdateServersPingTime(m_main.m_server.m_loginedList);

        if(isNewUser){
            // The first server is taken as the starting choice whatever its time. A later server
            // replaces it only if its own time is positive and the current time is non-positive or
            // larger. For times -1, 80 and 50, the choice moves to the second server, then to the
            // third.
            MsgGameServer fastestServer = null;
            int fastTime = 0;
            for(int i=0; i<msgServers.Count; ++i){
                int pingTime = pingDict[msgServers[i].id].time;
                if(fastestServer == null){
                    fastestServer = msgServers[i];
                    fastTime = pingTime;
                }
                else if(pingTime > 0 && (fastTime <= 0 || pingTime < fastTime))
                {
                    fastestServer = msgServers[i];
                    fastTime = pingTime;
                }
            }
            clickServerItemSignal.Dispatch(fastestServer);
        }
    }

    void UpdateServersPingTime(GList list)
    {
        for(int i=0; i<list.numItems; ++i)
        {
            UI_Btn_ServerItem item = (UI_Btn_ServerItem)list.GetChildAt(i);
            // Only opened servers show a ping; closed ones get empty text.
            if(item.m_label_state.m_ctrl_state.selectedIndex == 0)
            {
                MsgGameServer msgGameServer = (MsgGameServer)item.data;
                if (pingDict.ContainsKey(msgGameServer.id))
                {
                    // Failed times (-1) are clamped to 0 for display.
                    int pingTime = Mathf.Max(0, pingDict[msgGameServer.id].time);
                    item.m_ctrl_section.selectedIndex = PingSection(pingTime);
                    item.m_text_ping.text = $"{pingTime}ms";
                }
                else
                {
                    // Servers missing from pingDict show "NULL" in section 3.
                    item.m_ctrl_section.selectedIndex = 3;
                    item.m_text_ping.text = "NULL";
                }
            }
            else
            {
                item.m_text_ping.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Maps milliseconds to a display band: 0–100 gives 0, 101–200 gives 1, 201–400 gives 2, and
    /// anything above 400 or negative gives 3. For example, 150 gives 1.
    /// </summary>
    int PingSection(int pingTime)
    {
        if (pingTime < 0)
        {
            return 3;
        }
        if (pingTime <= 100)
        {
            return 0;
        }
        if (pingTime <= 200)
        {
            return 1;
        }
        if (pingTime <= 400)
        {
            return 2;
        }
        return 3;
    }
}
