/*
 * Parses the DebugSetting text resource as JSON into a singleton on first access. JSON keys fill
 * the public fields of the same name, and any field missing from the JSON keeps its default.
 */
using UnityEngine;

// The channel settings, read from the resource "DebugSetting".
public class DebugSetting
{
    public class ChannelConfiguration
    {
        public string loginUrl;
        public string resUpdateUrl;
        public string packageUpdateUrl;
    }

    static DebugSetting instance;

    public static DebugSetting Instance
    {
        get { return instance ?? (instance = JsonUtil.Deserialize<DebugSetting>(Resources.Load<TextAsset>("DebugSetting").text)); }
    }

    public bool IsForceCopyToPersistent;
    public bool IsShowCheatsView;
    public bool isTengxun;
    public ChannelConfiguration CurChannelConfiguration;
}
