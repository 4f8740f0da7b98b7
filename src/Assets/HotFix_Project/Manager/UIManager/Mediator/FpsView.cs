/*
 * On-screen frame counter: each Update counts a frame, and once at least 1000 ms have passed the
 * count over the elapsed time becomes mLastFps. The value is shown as text and the state
 * controller picks one of four pages by threshold. mLastFps is static, so every FpsView instance
 * shares it.
 */
using System;
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

public class FpsView : BaseUiView
{
    private Common.UI_Fps m_main;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<StaticWindow>(this, false, null) as Common.UI_Fps;
    }

    private void Update()
    {
        if (m_main == null)
        {
            return;
        }
        UpdateTick();
        // Pages by fps: 50 or more gives 0, 40 to 49 gives 1, 30 to 39 gives 2, below 30 gives 3;
        // e.g. 45 gives page 1.
        if (mLastFps >= 50)
        {
            m_main.m_ctrl_state.selectedIndex = 0;
        }
        else if (mLastFps >= 40)
        {
            m_main.m_ctrl_state.selectedIndex = 1;
        }
        else if (mLastFps >= 30)
        {
            m_main.m_ctrl_state.selectedIndex = 2;
        }
        else
        {
            m_main.m_ctrl_state.selectedIndex = 3;
        }
        m_main.m_text_fps.text = string.Format("fps:{0}", mLastFps);
    }

    private long mFrameCount;
    private long mLastFrameTime;
    private static long mLastFps = 0;

    /// <summary>
    /// The first call sets the window start; when 1000 ms or more have passed, fps is frames
    /// divided by seconds, truncated, e.g. 62 frames over 1016 ms gives 61.
    /// </summary>
    private void UpdateTick()
    {
        mFrameCount++;
        var now = DateTime.Now;
        long nowTStamp = TickToMilliSec(now.Ticks);
        if (mLastFrameTime == 0)
        {
            mLastFrameTime = TickToMilliSec(DateTime.Now.Ticks);
        }

        if (nowTStamp - mLastFrameTime >= 1000)
        {
            long fps = (long)(mFrameCount * 1.0f / ((nowTStamp - mLastFrameTime) / 1000.0f));
            mLastFps = fps;
            mFrameCount = 0;
            mLastFrameTime = nowTStamp;
        }
    }

    /// <summary>
    /// DateTime ticks are 100 ns, so 10,000 ticks make one millisecond.
    /// </summary>
    public static long TickToMilliSec(long tick)
    {
        return tick / 10000L;
    }
}
