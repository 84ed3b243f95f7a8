/*
 * Drives the app's menu, language, info-page, screensaver, camera and console-host behaviour
 * through the Play helpers, then checks the resulting scene, clips, opened URLs and analytics
 * hits. Static fields such as ChooseBT.key, DropDownMenu.key and SetLang.Language outlive a test,
 * so a test that reads one assigns it first. Host runs the program's own entry point against
 * scripted console input and returns what it printed.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

public class AroundTests
{
    /// <summary>
    /// Base of every expected URL; a language page adds its code, a path and an anchor to it.
    /// </summary>
    const string Site = "http://brand-site.example/product3d/";

    [Fact]
    public void BluetoothChoiceGivesInfoGuyTheDelayClip()
    {
        Open<ChooseBT>("8.BTSelect").PressDelay();
        Engine.Find<LevelLoader>().Bluetooth();
        // The zero-second step gives the load requested by Bluetooth a frame to happen before
        // Engine.Scene is read.
        Wait(0);
        Assert.Equal("HouseOf Heos 1", Engine.Scene);
        var play = Engine.Find<PlayInfo>();
        Assert.Equal("Delay", play.InfoGuy.GetComponent<AudioSource>().clip.name);
        play.Aim();
        Wait(0);
        Assert.Equal("5.Aiming", Engine.Scene);
    }

    [Theory]
    [InlineData(null, "NoDelay")]
    [InlineData("NoDelay", "NoDelay")]
    [InlineData("Wired", null)]
    public void PlayInfoTakesTheClipOfTheKey(string key, string clip)
    {
        // A null key gives the same clip as NoDelay, while Wired leaves the source with no clip,
        // so the null-conditional yields a null name.
        ChooseBT.key = key;
        Assert.Equal(clip, Open<PlayInfo>("FlyerBand").InfoGuy.GetComponent<AudioSource>().clip?.name);
    }

    [Fact]
    public void LanguageButtonOpensThatLanguagesSite()
    {
        DropDownMenu.key = null;
        Open<SetLang>("2.5 Landing Page").SetLanguage("Dutch");
        var page = Open<InfoPage>("InfoPage");
        // Set only after the page opened: the asserted Dutch URL shows URLChoice follows the
        // language picked on the landing page, not this later value.
        SetLang.Language = "German";
        page.URLChoice();
        page.Website();
        Assert.Equal(new[] { Site + "nl/index.html#1", Site }, Application.OpenedURLs);
        page.BackInfo();
        Wait(0);
        Assert.Equal("2.5 Landing Page", Engine.Scene);
    }

    [Theory]
    [InlineData(null, 2, "fr")]
    [InlineData("German", 0, "en")]
    [InlineData("English", 3, "en")]
    [InlineData("Klingon", null, null)]
    public void InfoPageOpensTheEarlierLanguageOrNone(string language, int? option, string site)
    {
        SetLang.Language = language;
        DropDownMenu.key = null;
        // With no option the dropdown is never opened; then only the language decides, and Klingon
        // opens nothing.
        if (option is int index) Open<DropDownMenu>("2.5 Landing Page").DropDownChange(index);
        Open<InfoPage>("InfoPage").URLChoice();
        Assert.Equal(site == null ? new string[0] : new[] { $"{Site}{site}/index.html#1" }, Application.OpenedURLs);
    }

    [Fact]
    public void ScreensaverComesAfterTwoMinutesWithoutATouch()
    {
        Open<ScreensaverOn>("2.5 Landing Page");
        SceneManager.LoadScene("5.Aiming");
        Wait(100);
        // The touch restarts the idle count: 100 s after it the scene is unchanged, and 21 s more
        // makes 121 s untouched, past two minutes.
        Engine.Touch();
        Wait(100);
        Assert.Equal("5.Aiming", Engine.Scene);
        Wait(21);
        Assert.Equal("Screensaver", Engine.Scene);
        // The screensaver runs with no MainCamera-tagged object and without ScreensaverOn; landing
        // brings back exactly one camera.
        Assert.Equal(0, Cameras());
        Assert.Null(Engine.Find<ScreensaverOn>());
        Engine.Find<ScreensaverToLand>().Land();
        Wait(0);
        Assert.Equal("2.5 Landing Page", Engine.Scene);
        Assert.Equal(1, Cameras());
    }

    [Fact]
    public void LoadAimingGoesOnToAimingAtOnce()
    {
        Open<LoadAiming>("LoadAiming");
        Assert.Equal("LoadAiming", Engine.Scene);
        Wait(0.04f);
        Assert.Equal("5.Aiming", Engine.Scene);
    }

    [Fact]
    public void ButtonClickLogsItsSceneOnce()
    {
        Scenes.Install();
        Engine.Launch("ButtonClick");
        Wait(1);
        Assert.Equal(new[] { "screen ButtonClick" }, GoogleAnalyticsV4.Hits);
    }

    [Fact]
    public void CameraIsKeptAcrossLoadsAndLandLeavesOne()
    {
        var camera = Open<DontdestroyCamera>("2.5 Landing Page").gameObject;
        SceneManager.LoadScene("5.Aiming");
        Wait(0);
        Assert.True(Live(camera));
        // Land removes the carried camera, leaving the landing page with exactly one
        // MainCamera-tagged object.
        Engine.Find<LevelLoader>().Land();
        Wait(0);
        Assert.False(Live(camera));
        Assert.Equal(1, Cameras());
    }

    [Fact]
    public void HostOpensAScenePrintsWhatChangesAndTakesTaps()
    {
        DropDownMenu.key = null;
        // Each input line is a handler name or a command such as load or SetLanguage; the output
        // echoes it after "> " and reports scene changes, animations, analytics events and unknown
        // handlers.
        var shown = Host("5.Aiming", "Aim\nLoadHEOS1\nnope\n");
        Assert.Contains("> Aim\n  scene now 5.Aiming\n", shown);
        Assert.Contains("scene now HEOS1_Info", shown);
        Assert.Contains("animation Woofer1 Extend", shown);
        Assert.Contains("analytics event app_event/scan_heos1//1", shown);
        Assert.Contains("no handler nope", shown);
        Assert.False(Engine.Find<HEOS1Info>().GoPack.activeSelf);
        shown = Host("2.5 Landing Page", "SetLanguage French\nload 5.Aiming\nLand\nload InfoPage\nURLChoice\n");
        Assert.Contains("opened " + Site + "fr/index.html#1", shown);
        Assert.Equal(1, Cameras());
    }

    static string Host(string scene, string input)
    {
        var (output, before) = (new StringWriter(), Console.Out);
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        // The entry point is static, so the target is null, and its one parameter gets the
        // argument array holding the scene name; the finally restores the real output even if the
        // run throws.
        try { typeof(Scenes).Assembly.EntryPoint.Invoke(null, new object[] { new[] { scene } }); }
        finally { Console.SetOut(before); }
        return output.ToString();
    }
}
