/*
 * A full-screen loading window whose per-frame Update advances LoadingManager and mirrors its
 * progress onto a bar.
 */
using Common;
using UnityEngine;

public class LoadingView : BaseUiView
{
    private UI_Loading m_main;

    public override void OnCreate()
    {
        // 创建界面
        m_main = (UI_Loading)ui.RegisiterWindow<MaskWindow>(this, true, "BlackMaskFullScreen");
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void Update()
    {
        // Until OnCreate assigns m_main, frames neither advance loading nor touch the bar.
        if (m_main == null)
        {
            return;
        }
        LoadingManager.Update();
        // Process is scaled to a percentage and truncated, so 0.456 shows as 45.
        m_main.m_progress.value = (int)(LoadingManager.Process * 100);
    }
}
