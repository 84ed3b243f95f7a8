/*
 * Checks the four speaker scenes: each opens with parts extending and a narration, HEOS5Scene
 * moves to the next feature, and the shared panel, Aim, Land and Quit handlers behave alike.
 * PanelAndNavigation opens the informational panel and checks its alpha, silence and analytics
 * hit, then Navigation checks the scene loads and that Quit clears InfoOff. HEOS5Xray has no panel
 * check and calls Navigation directly.
 */
using UnityEngine;
using Xunit;
using static Play;

public class SpeakerTests
{
    /// <summary>The panel, Aim, Land and Quit that HEOS1Info, HEOS3Info and HEOS7Info share.</summary>
    static void PanelAndNavigation<T>(string scene, string icon)
    {
        // dynamic lets one body call the same-named members of HEOS1Info, HEOS3Info and HEOS7Info,
        // which no shown common type declares.
        dynamic view = Open<T>(scene);
        view.InformationalPanel();
        Assert.Equal(1f, view.HEOS5Info.alpha);
        Assert.Empty(Sounds());
        // The icon name forms the event hit, for example heos_icon_1 gives "event
        // app_event/heos_icon_1//1".
        Assert.Contains($"event app_event/{icon}//1", GoogleAnalyticsV4.Hits);
        view.ClosePanel();
        Assert.Equal(0f, view.HEOS5Info.alpha);
        Navigation<T>(scene);
    }

    static void Navigation<T>(string scene)
    {
        // Each tuple is a handler and the scene it must load, each run from a freshly opened
        // scene.
        Loads<T>(scene, ("Aim", "5.Aiming"), ("Land", "2.5 Landing Page"));
        QuitClearsInfoOff<T>(scene);
    }

    [Fact]
    public void Heos1PartsExtendThenGoPack()
    {
        var view = Open<HEOS1Info>("HEOS1_Info");
        Assert.Contains("Woofer1 Extend", Engine.Played);
        Assert.Contains("Tweeter1 Extend", Engine.Played);
        Assert.Equal(new[] { "Splines" }, Sounds());
        Assert.False(view.GoPack.activeSelf);
        view.HEOS5Scene();
        // HEOS5Scene swaps the splines for the GoPack and its narration, and moves the step panels
        // on.
        Assert.True(view.GoPack.activeSelf && view.GoPackSpline.activeSelf);
        Assert.False(view.Splines.activeSelf);
        Assert.Equal(new[] { "GoPack" }, Sounds());
        Shows(view.SpeakerNext2, view.SpeakerNext1);
        Assert.Equal((1f, 0f), (view.GoPackText.alpha, view.SpeakerFeatures.alpha));
        PanelAndNavigation<HEOS1Info>("HEOS1_Info", "heos_icon_1");
    }

    [Fact]
    public void Heos3PartsExtendWithTheSplinesNarration()
    {
        var view = Open<HEOS3Info>("HEOS3_Info");
        Assert.Contains("Tweeter2 Extend", Engine.Played);
        Assert.Equal(new[] { "Splines" }, Sounds());
        Assert.Equal((1f, 0f), (view.SpeakerFeatures.alpha, view.HEOS5Info.alpha));
        PanelAndNavigation<HEOS3Info>("HEOS3_Info", "heos_icon_3");
    }

    [Fact]
    public void Heos5XrayShowsTheFaceplateAndLoadsTheTours()
    {
        var view = Open<HEOS5Xray>("HEOS5_xray");
        Assert.Contains("Radiator Extend", Engine.Played);
        Assert.False(view.FacePlate.activeSelf || view.LRSplines.activeSelf);
        view.HEOS5Scene();
        Assert.True(view.FacePlate.activeSelf && view.LRSplines.activeSelf);
        Assert.Equal(new[] { "FacePlate" }, Sounds());
        Assert.Contains("LeftSpline Extend", Engine.Played);
        Assert.Contains("RightSpline Extend", Engine.Played);
        Assert.Equal((0f, 1f), (view.SpeakerFeatures.alpha, view.SpeakerLR.alpha));
        Shows(view.SpeakerNext2, view.SpeakerNext1);
        view.LoadInfo();
        // LoadInfo stops the narration at once; 0.3 s later the bar is full and Informational is
        // loaded.
        Assert.Empty(Sounds());
        Wait(0.3f);
        Assert.Equal(1f, view.LoadingBar.fillAmount);
        Assert.Equal("Informational", Engine.Scene);
        Assert.Contains("event app_event/heos_icon_5//1", GoogleAnalyticsV4.Hits);
        // The flyer tour is loaded the same way from a fresh scene.
        Open<HEOS5Xray>("HEOS5_xray").LoadFlyerInfo();
        Wait(0.3f);
        Assert.Equal("InfoFlyer", Engine.Scene);
        Navigation<HEOS5Xray>("HEOS5_xray");
    }

    [Fact]
    public void Heos7PartsExtendThenFaceplate()
    {
        var view = Open<HEOS7Info>("HEOS7_Info");
        Assert.Contains("Subwoofer Extend", Engine.Played);
        Assert.Contains("Radiator2 Extend", Engine.Played);
        view.HEOS5Scene();
        Assert.True(view.FacePlate.activeSelf && view.LRSplines.activeSelf);
        Assert.Equal(new[] { "FacePlate" }, Sounds());
        Assert.Equal((1f, 0f), (view.SpeakerLR.alpha, view.SpeakerFeatures.alpha));
        Shows(view.SpeakerNext2, view.SpeakerNext1);
        PanelAndNavigation<HEOS7Info>("HEOS7_Info", "heos_icon_7");
    }
}
