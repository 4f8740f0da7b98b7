/*
 * Runs the settings panel: music and sound toggles, a language switch, a cheats entry and a notice
 * tab. OnShow loads the saved toggle and language states into the controls and consumes a notice
 * flag from PlayerPrefs. The click handlers apply changes to MasterAudio buses and save them
 * through SoundUtil. Changing the language asks for confirmation, then saves the choice and quits
 * the application.
 */
using UnityEngine;
using FairyGUI;
using Home;
using DarkTonic.MasterAudio;
using System;
using HellWarriors.Enum;

public class ShezhiView : BaseUiView
{
    public Signal closeAboveHomeSignal = new Signal();
    public Signal updateShowGonggaoSignal = new Signal();
    UI_Shezhi m_main;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask") as UI_Shezhi;
        m_main.m_btn_zhucheng.onClick.Add(closeAboveHomeSignal.Dispatch);
        m_main.m_btn_music.onClick.Add(OnClickMusic);
        m_main.m_btn_sound.onClick.Add(OnClickSound);
        m_main.m_ctrl_language.onChanged.Add(OnLanguageChanged);
        m_main.m_btn_cheats.onClick.Add(OnClickCheats);
    }

    public override void OnShow()
    {
        base.OnShow();

        // 默认公告菜单
        m_main.m_tab_gonggao.selected = true;
        // 读取音乐声音开关
        m_main.m_btn_music.selected = SoundUtil.ReadMusic();
        m_main.m_btn_sound.selected = SoundUtil.ReadSound();
        // 读取语种设置开关
        string language = LanguageUtil.ReadLanguage();
        // Only "chinese" and "english" select a button; any other saved value leaves both buttons
        // as they were.
        if (language.Equals("chinese"))
        {
            m_main.m_btn_chinese.selected = true;
        }
        if (language.Equals("english"))
        {
            m_main.m_btn_english.selected = true;
        }
        // 作弊入口是否显示
        m_main.m_ctrl_cheats.selectedIndex = DebugSetting.Instance.IsShowCheatsView ? 1 : 0;

        // 是否有公告刷新 UI
        if (PlayerPrefs.HasKey("isShowGonggao") && PlayerPrefs.GetInt("isShowGonggao") == 1)
        {
            PlayerPrefs.SetInt("isShowGonggao", 0);
            updateShowGonggaoSignal.Dispatch();
        }
        if (PlayerPrefs.HasKey("gonggaoContent"))
        {
            UI_LabelGonggao labelGonggao = m_main.m_label_gonggao;
            labelGonggao.m_text_content.text = PlayerPrefs.GetString("gonggaoContent");
        }
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    void OnClickMusic()
    {
        bool isOn = m_main.m_btn_music.selected;
        // Music is fully on or off: the bus volume is 1 or 0, following the button's selected
        // state, which is also saved.
        MasterAudio.SetBusVolumeByName("music", isOn ? 1f : 0.0f);
        SoundUtil.SaveMusic(isOn);
    }

    void OnClickSound()
    {
        bool isOn = m_main.m_btn_sound.selected;
        MasterAudio.SetBusVolumeByName("sound", isOn ? 1f : 0.0f);
        // The sound toggle drives both the sound and ui buses plus FairyGUI's own UI sounds, so
        // all three stay in step.
        MasterAudio.SetBusVolumeByName("ui", isOn ? 1f : 0.0f);
        if (isOn)
        {
            Stage.inst.EnableSound();
        }
        else
        {
            Stage.inst.DisableSound();
        }
        SoundUtil.SaveSound(isOn);
    }

    void OnLanguageChanged()
    {
        int selectedIndex = m_main.m_ctrl_language.selectedIndex;
        // Index 0 is Chinese and 1 is English; choosing the language already saved does nothing.
        switch (selectedIndex)
        {
            // chinese
            case 0:
                if (LanguageUtil.ReadLanguage().Equals("chinese"))
                {
                    return;
                }
                ConfirmBoxObject co0 = new ConfirmBoxObject();
                co0.Content = LanguageUtil.GetText(EnumLanguageTextId.switchLanguage);
                // Cancelling selects the English button again, putting the control back to the
                // current language.
                co0.onCancel = () =>
                {
                    m_main.m_btn_english.selected = true;
                };
                co0.onOk = () =>
                {
                    // The choice is saved before quitting; UpdateView's Loading reads it to pick
                    // which language db to load.
                    LanguageUtil.SaveLanguage("chinese");
                    ApplicationUtil.Quit();
                };
                ui.ShowWindowForce("ConfirmBox", co0);
                break;
            // english
            case 1:
                if (LanguageUtil.ReadLanguage().Equals("english"))
                {
                    return;
                }
                var co1 = new ConfirmBoxObject();
                co1.Content = LanguageUtil.GetText(EnumLanguageTextId.switchLanguage);
                co1.onCancel = () =>
                {
                    m_main.m_btn_chinese.selected = true;
                };
                co1.onOk = () =>
                {
                    LanguageUtil.SaveLanguage("english");
                    ApplicationUtil.Quit();
                };
                ui.ShowWindowForce("ConfirmBox", co1);
                break;
        }
    }

    void OnClickCheats()
    {
        ui.ShowWindow("Miji");
    }
}
