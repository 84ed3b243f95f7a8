/*
 * Runs the four tours shared by FlyerInfo and Informational: wireless, streaming, the app and
 * multiroom. Each theory runs the same steps in both scenes through a dynamic instance, checking
 * which panel shows and takes taps, which narration plays, when timed objects appear and which
 * analytics hit is sent. Separate tests cover the flyer-only effects on Singer and InfoOff, and
 * each scene's band load and navigation.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>FlyerInfo (scene InfoFlyer, "_f" events) and Informational ("_5" events) give the same four tours.</summary>
public class TourTests
{
    /// <summary>
    /// dynamic lets one test body call members both classes declare under the same names.
    /// </summary>
    static dynamic Tour(string scene) => scene == "InfoFlyer" ? Open<FlyerInfo>(scene) : Open<Informational>(scene);

    /// <summary>Inside a topic the menu is hidden, lets taps through, and Home replaces Land.</summary>
    static void InTopic(dynamic info, bool inside)
    {
        // Inside a topic Home is shown and Land hidden, and the menu is transparent and passes
        // taps; outside, the reverse.
        Assert.Equal((inside, !inside), (info.HomeButton.activeSelf, info.LandButton.activeSelf));
        Assert.Equal((inside ? 0f : 1f, !inside), (info.Topic.alpha, info.Topic.blocksRaycasts));
    }

    /// <summary>
    /// Builds the expected hit, for example ("InfoFlyer", "wireless") gives "event
    /// app_event/wireless_f//1" and ("Informational", "wireless") gives "…wireless_5//1".
    /// </summary>
    static string Event(string scene, string name) => $"event app_event/{name}{(scene == "InfoFlyer" ? "_f" : "_5")}//1";

    [Theory]
    [InlineData("InfoFlyer")]
    [InlineData("Informational")]
    public void WirelessPageOpensAndCloses(string scene)
    {
        var info = Tour(scene);
        info.WirelessPage();
        Assert.True(info.Wireless.activeSelf);
        InTopic(info, true);
        Shows(info.BackButton, info.Topic);
        Assert.Equal(new[] { "Wireless" }, Sounds());
        Assert.Contains(Event(scene, "wireless"), GoogleAnalyticsV4.Hits);
        info.BackWireless();
        InTopic(info, false);
        Shows(info.Topic, info.BackButton);
        Assert.Empty(Sounds());
        // The wireless object is hidden only after 1 s, still shown at 0.9 s.
        Turns(info.Wireless, false, 1);
    }

    [Fact]
    public void FlyerTopicsRemoveSingerAndSetInfoOff()
    {
        foreach (var topic in new[] { "WirelessPage", "StreamingPage", "HEOSAppScene", "Multiroom", "LoadFlyerBand" })
        {
            // The key is deleted before each topic so the assertion proves this topic set it.
            PlayerPrefs.DeleteKey("InfoOff");
            var info = Open<FlyerInfo>("InfoFlyer");
            typeof(FlyerInfo).GetMethod(topic).Invoke(info, null);
            Assert.False(Live(info.Singer));
            Assert.True(PlayerPrefs.HasKey("InfoOff"));
        }
    }

    [Theory]
    [InlineData("InfoFlyer")]
    [InlineData("Informational")]
    public void StreamingTourPlaysOneClipAtATime(string scene)
    {
        var info = Tour(scene);
        info.StreamingPage();
        Assert.True(info.Streaming.activeSelf && info.Radio.activeSelf && info.Cloud.activeSelf);
        InTopic(info, true);
        Assert.Equal((1f, true), (info.Next1.alpha, info.Next1.blocksRaycasts));
        Assert.Equal(new[] { "Radio" }, Sounds());
        Assert.Contains(Event(scene, "streaming"), GoogleAnalyticsV4.Hits);
        info.StreamNext1();
        Assert.Equal(new[] { "Stream" }, Sounds());
        Assert.Equal((0f, 1f), (info.RadioText.alpha, info.StreamText.alpha));
        Shows(info.Next2, info.Next1);
        info.StreamNext2();
        Assert.Equal(new[] { "Files" }, Sounds());
        Shows(info.Next3, info.Next2);
        info.StreamNext3();
        Assert.Equal(new[] { "Devices" }, Sounds());
        Shows(info.Next4, info.Next3);
        Assert.False(info.Cloud.activeSelf);
        // The last step stops the audio, hides the streaming objects except Radio and resets the
        // first text.
        info.StreamNext4();
        Assert.Empty(Sounds());
        Assert.False(info.Streaming.activeSelf);
        Assert.True(info.Radio.activeSelf);
        Assert.Equal((0f, false), (info.Next4.alpha, info.Next4.blocksRaycasts));
        Assert.Equal(1f, info.RadioText.alpha);
        InTopic(info, false);
    }

    [Theory]
    [InlineData("InfoFlyer")]
    [InlineData("Informational")]
    public void AppTourStepsVideosNarrationAndBandVolume(string scene)
    {
        var info = Tour(scene);
        var band = (AudioSource)info.Band1.GetComponent<AudioSource>();
        Assert.Equal(0.5f, band.volume);
        info.HEOSAppScene();
        // Entering the app tour lowers the band from 0.5 to 0.1.
        Assert.Equal(0.1f, band.volume);
        Assert.Equal(new[] { "AppScene" }, Sounds());
        InTopic(info, true);
        info.HeosAppNext1();
        Assert.True(info.Step1VidObj.activeSelf);
        Shows(info.AppNext2, info.AppNext1);
        // The first step's narration starts between 0.4 s and 0.6 s after HeosAppNext1.
        Wait(0.4f);
        Assert.Empty(Sounds());
        Wait(0.2f);
        Assert.Equal(new[] { "Step1Audio" }, Sounds());
        Wait(2.5f);
        Assert.True(info.Highlight.activeSelf);
        info.HeosAppNext2();
        Shows(info.AppNext3, info.AppNext2);
        // The band and the second narration start between 1.9 s and 2.1 s, with the band video
        // showing its frame.
        Wait(1.9f);
        Assert.DoesNotContain("Band1", Sounds());
        Wait(0.2f);
        Assert.Equal(new[] { "Step2Audio", "Band1" }, Sounds());
        Assert.Equal("Band1Vid frame", Texture(Obj("Band1Vid")));
        info.HeosAppNext3();
        Shows(info.AppNext4, info.AppNext3);
        // The band rises from 0.1 to 0.3 between 1.9 s and 2.1 s after HeosAppNext3.
        Wait(1.9f);
        Assert.Equal(0.1f, band.volume);
        Wait(0.2f);
        Assert.Equal(0.3f, band.volume);
        Assert.True(info.VolAnim.activeSelf);
        info.HeosAppNext4();
        Assert.Empty(Sounds());
        // Leaving stops all audio and puts back the band's original texture.
        Assert.Equal("origTexture", Texture(info.Band1));
        Assert.False(info.AppScene.activeSelf || info.Highlight.activeSelf);
        InTopic(info, false);
        Assert.Contains(Event(scene, "app"), GoogleAnalyticsV4.Hits);
    }

    [Theory]
    [InlineData("InfoFlyer", 0.3f)]
    [InlineData("Informational", 0.1f)]
    public void MultiroomLeftBeforeStep3PlaysTheBandAtTheQueuedVolume(string scene, float queued)
    {
        var info = Tour(scene);
        info.HEOSAppScene();
        // The app tour is left right after entering, skipping its timed steps.
        info.HeosAppNext4();
        info.Multiroom();
        // The first Multiroom after that plays the band at 0.3 in the flyer and 0.1 in
        // Informational; after MultiroomNext4 a second entry gives 0.1 in both.
        Assert.Equal(queued, info.Band1.GetComponent<AudioSource>().volume);
        info.MultiroomNext4();
        info.Multiroom();
        Assert.Equal(0.1f, info.Band1.GetComponent<AudioSource>().volume);
    }

    [Theory]
    [InlineData("InfoFlyer", "Band1Vid", "Band1VidObj")]
    [InlineData("Informational", "PinchBand", "PinchBand")]
    public void MultiroomTourGroupsAndPinches(string scene, string bandVideo, string restored)
    {
        var info = Tour(scene);
        info.Multiroom();
        Assert.Equal(bandVideo + " frame", Texture(Obj(bandVideo)));
        Assert.Equal((1f, true), (info.MultiNext1.alpha, info.MultiNext1.blocksRaycasts));
        InTopic(info, true);
        Assert.Contains("Band1", Sounds());
        Wait(1.1f);
        Assert.True(info.HEOS5Outline.activeSelf);
        info.MultiroomNext1();
        Shows(info.MultiNext2, info.MultiNext1);
        Wait(0.6f);
        Assert.Equal("GroupVid frame", Texture(Obj("GroupVid")));
        Assert.Contains("GroupAudio", Sounds());
        // The 0.6 s already waited plus Turns' 1.3 s and 0.2 s place HEOS7Outline off at 1.9 s and
        // on at 2.1 s after MultiroomNext1.
        Turns(info.HEOS7Outline, true, 1.4f);
        info.MultiroomNext2();
        Shows(info.MultiNext3, info.MultiNext2);
        Assert.Equal("origTexture", Texture(Obj("GroupVid")));
        Wait(0.6f);
        Assert.Equal("PinchVid frame", Texture(Obj("PinchVid")));
        Assert.Contains("PinchAudio", Sounds());
        // The pinch narration replaces the group one rather than playing beside it.
        Assert.DoesNotContain("GroupAudio", Sounds());
        Wait(0.5f);
        Assert.True(info.HEOS1Outline.activeSelf && info.HEOS3Outline.activeSelf);
        info.MultiroomNext3();
        Shows(info.MultiNext4, info.MultiNext3);
        Assert.False(info.HEOS1Outline.activeSelf || info.HEOS3Outline.activeSelf || info.HEOS7Outline.activeSelf || info.PinchVidObj.activeSelf);
        Assert.Contains("MultiLogos", Sounds());
        Assert.Equal("origTexture", Texture(Obj("PinchVid")));
        info.MultiroomNext4();
        // The band's texture is restored on a scene-specific object: Band1VidObj in the flyer,
        // PinchBand in Informational.
        Assert.Equal("origTexture", Texture(Obj(restored)));
        Assert.False(info.MultiroomScene.activeSelf || info.HEOS5Outline.activeSelf);
        Assert.DoesNotContain("Band1", Sounds());
        Assert.Equal((0f, false), (info.MultiNext4.alpha, info.MultiNext4.blocksRaycasts));
        InTopic(info, false);
        Assert.Contains(Event(scene, "multiroom"), GoogleAnalyticsV4.Hits);
    }

    [Fact]
    public void FlyerBandLoadsAndNavigationKeepsOrClearsInfoOff()
    {
        var info = Open<FlyerInfo>("InfoFlyer");
        info.LoadFlyerBand();
        Assert.True(info.LoadingScene.activeSelf);
        Wait(0.3f);
        Assert.Equal(1f, info.LoadingBar.fillAmount);
        Assert.Equal("FlyerBand", Engine.Scene);
        Assert.Contains("event app_event/mamas_gun_f//1", GoogleAnalyticsV4.Hits);
        Assert.True(PlayerPrefs.HasKey("InfoOff"));
        Loads<FlyerInfo>("InfoFlyer", ("Home", "InfoFlyer"), ("Land", "2.5 Landing Page"));
        // Home and Land keep InfoOff; Aim clears it.
        Assert.True(PlayerPrefs.HasKey("InfoOff"));
        Loads<FlyerInfo>("InfoFlyer", ("Aim", "5.Aiming"));
        Assert.False(PlayerPrefs.HasKey("InfoOff"));
        QuitClearsInfoOff<FlyerInfo>("InfoFlyer");
    }

    [Fact]
    public void InformationalBandLoadsAndNavigationGoesOn()
    {
        var info = Open<Informational>("Informational");
        info.LoadBand();
        Wait(0.3f);
        Assert.Equal(1f, info.LoadingBar.fillAmount);
        // Informational's band load goes to a different scene than the flyer's and sends its own
        // "_5" hit.
        Assert.Equal("HouseOf Heos 1", Engine.Scene);
        Assert.Contains("event app_event/mamas_gun_5//1", GoogleAnalyticsV4.Hits);
        Loads<Informational>("Informational", ("Home", "Informational"), ("Aim", "5.Aiming"), ("Land", "2.5 Landing Page"));
        QuitClearsInfoOff<Informational>("Informational");
    }
}
