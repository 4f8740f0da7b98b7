/*
 * Initialises language text and the UI manager from the UiRoot-tagged object, registers the Logo
 * package and shows the Logo window over the Logo scene; OnLogoEnd then adds the Common and Login
 * packages and shows Cover and Update in the Update scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Logo;
using Common;
using Login;
/// <summary>
/// start command
/// </summary>
public class MainStartCommand : BaseCommand
{
    public override void Execute()
    {
        LanguageUtil.LoadUiLanguage();
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UiRoot");
        ui.Init("ui/", uiRoot.GetComponent<UiInitializer>().windows, uiRoot.GetComponentsInChildren<BaseUiView>(), 640, 1136);
        ui.AddPackage("Logo", LogoBinder.BindAll);

        SceneManager.LoadScene("Logo");
        ui.ShowWindow("Logo", new Action(OnLogoEnd));
    }
    void OnLogoEnd()
    {
        ui.AddPackage("Common", CommonBinder.BindAll);
        ui.AddPackage("Login", LoginBinder.BindAll);
        SceneManager.LoadScene("Update");
        ui.ShowWindow("Cover");
        ui.ShowWindow("Update");
    }
}
