/*
 * Keeps the chosen language name in PlayerPrefs, defaulting from the system language. It loads the
 * matching UI text bundle through UpdateManager for FGUIManager and looks up localized strings by
 * id in the table database.
 */
using HellWarriors.Enum;
using HellWarriorsBase.Table;
using UnityEngine;

internal class LanguageUtil
{
    public static string GetText(EnumLanguageTextId textId)
    {
        // An id without a row yields an empty string rather than null.
        DictLanguageText dictLanguageText = DbManager.Instance.Get<DictLanguageText>((int) textId);
        if (dictLanguageText == null)
            return string.Empty;
        return dictLanguageText.name;
    }

    public static string ReadLanguage()
    {
        string playerPrefsStr = null;
        if (PlayerPrefs.HasKey("language"))
        {
            playerPrefsStr = PlayerPrefs.GetString("language");
        }

        // On first run any Chinese variant maps to "chinese" and every other language to
        // "english". The result is saved, so later calls read the stored value instead.
        if (playerPrefsStr == null)
        {
            var systemLanguage = GetSystemLanguage();
            switch (systemLanguage)
            {
                case SystemLanguage.Chinese:
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.ChineseTraditional:
                    playerPrefsStr = "chinese";
                    break;
                default:
                    playerPrefsStr = "english";
                    break;
            }
            SaveLanguage(playerPrefsStr);
        }
        return playerPrefsStr;
    }

    public static SystemLanguage GetSystemLanguage()
    {
        SystemLanguage option = Application.systemLanguage;
        return option;
    }

    public static void SaveLanguage(string language)
    {
        PlayerPrefs.SetString("language", language);
    }

    public static void LoadUiLanguage()
    {
        string language = ReadLanguage();
        // Loads asset "ui" from the bundle "language/<name>/ui" under the platform folder, without
        // copying it to persistent storage.
        UpdateManager.LoadAssetFromPersistentAndStreamingAssets("language/"+language+"/ui", "ui", null, false, (TextAsset ui) =>
        {
            FGUIManager.Instance.ChangeLanguage(ui.text);
        });
    }
}
