/*
 * Exercises the AVR_Info scene: the topic menu with its alternating tips, each topic's narrated
 * steps, the speaker configurator and its ways back, the step-5 model choice, the menu's scene
 * loads and the arrow intro kept by MoveBackChoice. Most tests open HEOS_AVR, call handlers
 * directly and check which objects are active, which canvas groups show, which AudioSources play
 * and which animations are recorded in Engine.Played. Timed behaviour is checked with Turns, which
 * looks 0.1 s before and after the given time.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

public class AvrTests
{
    [Fact]
    public void TopicMenuShowsTipsTakeTurnsAndMoveBackGoesAfterThreeSeconds()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        Assert.Equal(1, avr.Topic.alpha);
        Assert.True(avr.SingleTip.activeSelf && avr.LandHome.activeSelf && avr.MoveBack.activeSelf);
        // Every topic's objects start hidden, so later tests can tell which handler turned each
        // one on.
        Assert.All(new[] { avr.Home, avr.TipsObj, avr.VirtualRoom, avr.ImmerseScene, avr.WirelessScene, avr.EaseScene, avr.ConfigScene, avr.AVR,
            avr.Sub, avr.SideSpeakers, avr.CentreSpeaker, avr.CentreWaves, avr.RearSpeakers, avr.TVScreen, avr.GenericRear, avr.HEOS3, avr.HowDoILookScene },
            o => Assert.False(o.activeSelf));
        Assert.Equal((0f, 1f), (avr.Tip2.alpha, avr.Tip.alpha));
        // MoveBack is still alive at 2.9 s and gone at 5.1 s, so it is removed around three
        // seconds in.
        Wait(2.9f);
        Assert.True(Live(avr.MoveBack));
        Wait(2.2f);
        Assert.False(Live(avr.MoveBack));
        // At 5.1 s Tip2 is up; at 10.1 s Tip is back, so the two tips keep taking turns.
        Assert.Equal((1f, 0f), (avr.Tip2.alpha, avr.Tip.alpha));
        Wait(5);
        Assert.Equal((0f, 1f), (avr.Tip2.alpha, avr.Tip.alpha));
    }

    [Fact]
    public void AvrIntroAlreadyPlayingKeepsTheModelTenSeconds()
    {
        Scenes.Install();
        Engine.Launch("HEOS_AVR");
        var avr = Engine.Find<AVR_Info>();
        // Launch is used without the zero step of Open so the intro animation is already playing
        // when the scene's first frame runs.
        avr.AVR.GetComponent<Animation>().Play();
        // With the intro already playing, the model is still shown at 9.9 s and hidden at 10.1 s.
        Turns(avr.AVR, false, 10);
    }

    [Fact]
    public void ImmersiveAudioWalksThroughTheRoomOneNarrationAtATime()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        avr.ImmersiveAudio();
        Assert.True(avr.VirtualRoom.activeSelf && avr.Home.activeSelf && avr.Soundbar.activeSelf);
        Assert.Equal((0f, 1f), (avr.Topic.alpha, avr.IANext_1.alpha));
        // Sounds lists the objects whose AudioSource is playing, so each step proves exactly one
        // narration runs.
        Assert.Equal(new[] { "ImmerseScene" }, Sounds());
        avr.IANext1();
        Assert.True(avr.AVR.activeSelf);
        Shows(avr.IANext_2, avr.IANext_1);
        // The side speakers appear 2 s after IANext1, hidden at 1.9 s and shown at 2.1 s.
        Turns(avr.SideSpeakers, true, 2);
        Assert.True(avr.SideWaves.activeSelf);
        Assert.Equal(new[] { "AVR" }, Sounds());
        avr.IANext2();
        Shows(avr.IANext_3, avr.IANext_2);
        // The soundbar is hidden only after a short step, not within the handler call itself.
        Wait(0.1f);
        Assert.False(avr.Soundbar.activeSelf);
        Assert.True(avr.Sub.activeSelf && avr.CentreSpeaker.activeSelf && avr.RearSpeakers.activeSelf);
        Assert.Equal(new[] { "CentreWaves" }, Sounds());
        avr.IANext3();
        Shows(avr.IANext_4, avr.IANext_3);
        Assert.True(avr.TVScreen.activeSelf);
        Assert.False(avr.GuitarScreen.activeSelf);
        Assert.Equal(new[] { "TVScreen" }, Sounds());
        avr.IANext4();
        Assert.False(avr.Sub.activeSelf || avr.SideSpeakers.activeSelf || avr.TVScreen.activeSelf || avr.AVR.activeSelf || avr.Home.activeSelf);
        // A speed of -1 plays the room animation backwards as the topic closes.
        Assert.Equal(-1, avr.VirtualRoom.GetComponent<Animation>()["LivingRoomAnim"].speed);
        Shows(avr.Topic, avr.IANext_4);
        Assert.True(avr.LandHome.activeSelf && avr.SingleTip.activeSelf);
        Assert.Empty(Sounds());
        // The flyer model appears one second after the last step.
        Turns(avr.FlyerAVR, true, 1);
    }

    [Fact]
    public void EveryTopicEntryAndExitFlipsTheTipsAndHomePairs()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        // Each pair is a topic's entry handler and the handler that leaves it from its final or
        // back button.
        var topics = new (Action enter, Action exit)[]
        {
            (avr.ImmersiveAudio, avr.IANext4), (avr.Configurator, avr.BackToMenu), (avr.HowDoILook, avr.HDIL_Back),
            (avr.WirelessSpeakers, avr.Wireless4), (avr.EasyScene, avr.Easy3),
        };
        foreach (var (enter, exit) in topics)
        {
            enter();
            // Entering swaps the single tip and landing button for the tips and the Home button,
            // and the topic menu turns transparent and lets taps through.
            Assert.Equal((true, false, true, false), (avr.TipsObj.activeSelf, avr.SingleTip.activeSelf, avr.Home.activeSelf, avr.LandHome.activeSelf));
            Assert.Equal((0f, false), (avr.Topic.alpha, avr.Topic.blocksRaycasts));
            exit();
            // Leaving restores the exact opposite, so the four flags and the menu end as they were
            // before entering.
            Assert.Equal((false, true, false, true), (avr.TipsObj.activeSelf, avr.SingleTip.activeSelf, avr.Home.activeSelf, avr.LandHome.activeSelf));
            Assert.Equal((1f, true), (avr.Topic.alpha, avr.Topic.blocksRaycasts));
        }
    }

    [Fact]
    public void ConfiguratorFinishesAndBackTo5ReturnsToStep5()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        avr.Configurator();
        Assert.True(avr.ConfigScene.activeSelf && avr.Step1.activeSelf && avr.Home.activeSelf);
        Assert.Equal(new[] { "Step1" }, Sounds());
        avr.SpeakersYes();
        avr.SubWireless();
        Assert.True(avr.Sub.activeSelf && avr.Step3.activeSelf);
        // Engine.Played records "object clip", here the sub's move to the couch.
        Assert.Contains("Sub SubToCouch", Engine.Played);
        // The sub's wifi icon is shown at 2.9 s and hidden at 3.1 s.
        Turns(avr.SubWifi, false, 3);
        avr.CentreYes();
        Assert.True(avr.CentreSpeaker.activeSelf && avr.Step4.activeSelf);
        avr.SurroundYes();
        avr.SurroundWireless();
        Assert.True(avr.Step5.activeSelf && avr.HEOS1.activeSelf && avr.HEOS1Tick.activeSelf);
        avr.Step5_HEOS3();
        avr.Finish();
        Assert.True(avr.ScreenshotThis.activeSelf && avr.MenuButton.activeSelf && avr.BackTo5Button.activeSelf);
        Assert.False(avr.Step5.activeSelf || avr.Home.activeSelf);
        avr.BackTo5();
        // Though HEOS3 was picked, BackTo5 returns to HEOS1 with its tick and a grey button.
        Assert.True(avr.Step5.activeSelf && avr.HEOS1.activeSelf && avr.HEOS1Tick.activeSelf && avr.Home.activeSelf);
        Assert.False(avr.HEOS3.activeSelf || avr.BackTo5Button.activeSelf || avr.ScreenshotThis.activeSelf);
        Assert.Equal(Color.grey, avr.HEOS1Button.color);
        avr.Finish();
        avr.BackToMenu();
        // Finishing and then going to the menu also clears the result buttons.
        Assert.False(avr.ScreenshotThis.activeSelf || avr.BackTo5Button.activeSelf);
    }

    [Fact]
    public void ConfiguratorWaysBackReturnToTheStepBefore()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        avr.Configurator();
        // Answering no to speakers skips straight to the result screen without Home.
        avr.SpeakersNo();
        Assert.True(avr.ScreenshotThis.activeSelf && avr.MenuButton.activeSelf);
        Assert.False(avr.Home.activeSelf);
        // Each back handler below is checked to restore the step before it and to hide what the
        // later step showed.
        avr.BackToSpeakers();
        Assert.True(avr.Step1.activeSelf && avr.Home.activeSelf);
        Assert.False(avr.ScreenshotThis.activeSelf || avr.MenuButton.activeSelf);
        avr.SpeakersYes();
        avr.SubYes();
        Assert.True(avr.GenericSub.activeSelf && avr.SubWires.activeSelf && avr.Step2_5.activeSelf);
        avr.BackToSub();
        Assert.True(avr.Step2.activeSelf);
        Assert.False(avr.GenericSub.activeSelf || avr.SubWires.activeSelf || avr.Step2_5.activeSelf);
        avr.SubYes();
        avr.SubWireless();
        avr.BackToSubOptions();
        Assert.True(avr.Step2_5.activeSelf && avr.GenericSub.activeSelf);
        Assert.False(avr.Sub.activeSelf || avr.Step3.activeSelf);
        avr.SubWired();
        avr.CentreYes();
        avr.BackToCentre();
        // Going back from the centre step keeps the way back to step 2.5, since the sub was set
        // wired.
        Assert.True(avr.Step3.activeSelf && avr.BackTo2_5Button.activeSelf);
        Assert.False(avr.CentreSpeaker.activeSelf || avr.Step4.activeSelf);
        avr.CentreNo();
        avr.SurroundYes();
        avr.SurroundWired();
        Assert.False(avr.Home.activeSelf);
        avr.BackToSurround();
        Assert.True(avr.Step4.activeSelf && avr.Home.activeSelf);
        Assert.False(avr.RearSpeakers.activeSelf || avr.RearWires.activeSelf || avr.ScreenshotThis.activeSelf);
        avr.SurroundYes();
        avr.SurroundWireless();
        avr.BackToSurroundOption();
        Assert.True(avr.Step4_5.activeSelf && avr.GenericRear.activeSelf && avr.RearWires.activeSelf);
        Assert.False(avr.Step5.activeSelf || avr.HEOS1.activeSelf);
        avr.SurroundNo();
        avr.BackToMenu();
        Assert.Equal(1, avr.Topic.alpha);
        // Returning to the menu resets step 5 to HEOS1 with its tick and shows the landing button
        // again.
        Assert.True(avr.HEOS1.activeSelf && avr.HEOS1Tick.activeSelf && avr.LandHome.activeSelf);
        Assert.False(avr.ConfigScene.activeSelf || avr.RearSpeakers.activeSelf || avr.SideSpeakers.activeSelf || avr.Home.activeSelf);
    }

    [Fact]
    public void Step5ShowsOneModelOneTickAndGreysItsButton()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        var models = new[] { avr.HEOS1, avr.HEOS3, avr.HEOS5, avr.HEOS7, avr.HEOSAMP };
        var ticks = new[] { avr.HEOS1Tick, avr.HEOS3Tick, avr.HEOS5Tick, avr.HEOS7Tick, avr.HEOSAMPTick };
        var buttons = new[] { avr.HEOS1Button, avr.HEOS3Button, avr.HEOS5Button, avr.HEOS7Button, avr.HEOSAMPButton };
        var choices = new Action[] { avr.Step5_HEOS1, avr.Step5_HEOS3, avr.Step5_HEOS5, avr.Step5_HEOS7, avr.Step5_HEOSAMP };
        // Enters step 5 so the five choices act on a live configurator.
        avr.SurroundWireless();
        for (var chosen = 0; chosen < choices.Length; chosen++)
        {
            for (var i = 0; i < models.Length; i++)
            {
                // Each element starts in the opposite state to the one expected, so the assertions
                // prove the handler sets every model, tick and button, not just the chosen one.
                models[i].SetActive(i != chosen);
                ticks[i].SetActive(i != chosen);
                buttons[i].color = i != chosen ? Color.grey : Color.white;
            }
            // Index 4 is HEOSAMP, the only choice that shows GenericRear and uses AMPWifi instead
            // of HEOSWifi.
            avr.GenericRear.SetActive(chosen != 4);
            choices[chosen]();
            for (var i = 0; i < models.Length; i++)
            {
                Assert.Equal(i == chosen, models[i].activeSelf);
                Assert.Equal(i == chosen, ticks[i].activeSelf);
                Assert.Equal(i == chosen ? Color.grey : Color.white, buttons[i].color);
            }
            Assert.Equal(chosen == 4, avr.GenericRear.activeSelf);
            Assert.True((chosen == 4 ? avr.AMPWifi : avr.HEOSWifi).activeSelf);
        }
        // Both wifi icons are gone 3.1 s after the last choice.
        Wait(3.1f);
        Assert.False(avr.HEOSWifi.activeSelf || avr.AMPWifi.activeSelf);
    }

    [Fact]
    public void HowDoILookGrowsTheFlyerAvrAndGoesBack()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        avr.HowDoILook();
        Assert.True(avr.HowDoILookScene.activeSelf && avr.Home.activeSelf && avr.TipsObj.activeSelf);
        Assert.Equal((0f, false), (avr.Topic.alpha, avr.Topic.blocksRaycasts));
        // Growing on entry and shrinking on HDIL_Back are both recorded in Engine.Played.
        Assert.Contains("FlyerAVR AVRGROW", Engine.Played);
        avr.HDIL_Back();
        Assert.False(avr.HowDoILookScene.activeSelf || avr.Home.activeSelf);
        Assert.Equal((1f, true), (avr.Topic.alpha, avr.Topic.blocksRaycasts));
        Assert.Contains("FlyerAVR AVRSHRINK", Engine.Played);
    }

    [Fact]
    public void WirelessSpeakersSwapTheWiredOnes()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        avr.WirelessSpeakers();
        // The wireless scene appears 2 s after the topic opens.
        Turns(avr.WirelessScene, true, 2);
        Assert.True(avr.GenericRear.activeSelf && avr.RearWires.activeSelf);
        Assert.Equal(new[] { "WirelessNext1" }, Sounds());
        // Each Wireless step swaps a wired object for its wireless one: rear speakers for HEOS1,
        // then the wired sub for Sub.
        avr.Wireless1();
        Assert.True(avr.HEOS1.activeSelf && avr.WirelessWaves.activeSelf);
        Assert.False(avr.GenericRear.activeSelf);
        avr.Wireless2();
        Assert.True(avr.GenericSub.activeSelf && avr.SubWires.activeSelf);
        Assert.False(avr.RearWires.activeSelf);
        avr.Wireless3();
        Assert.True(avr.Sub.activeSelf && avr.SubWifiWireless.activeSelf);
        Assert.False(avr.GenericSub.activeSelf);
        Assert.Equal(new[] { "WirelessNext4" }, Sounds());
        avr.Wireless4();
        Assert.False(avr.WirelessScene.activeSelf || avr.Sub.activeSelf || avr.RearSpeakers.activeSelf || avr.Home.activeSelf);
        Assert.Equal(1, avr.Topic.alpha);
    }

    [Fact]
    public void EasyControlShowsRemoteTvVolumeAndCloud()
    {
        var avr = Open<AVR_Info>("HEOS_AVR");
        avr.EasyScene();
        Assert.True(avr.EaseScene.activeSelf && avr.HEOSRemote.activeSelf && avr.IRSignal.activeSelf);
        Assert.Equal(1, avr.EasyNext1.alpha);
        avr.Easy1();
        Assert.True(avr.TV.activeSelf && avr.GenericRemote.activeSelf);
        // The volume graphic appears 2 s after Easy1.
        Turns(avr.Volume, true, 2);
        avr.Easy2();
        Assert.True(avr.Cloud.activeSelf);
        Assert.False(avr.TV.activeSelf || avr.IRSignal.activeSelf);
        avr.Easy3();
        Assert.False(avr.Cloud.activeSelf || avr.Home.activeSelf);
        Assert.Equal((1f, 0f), (avr.Topic.alpha, avr.EasyNext3.alpha));
        Assert.Contains("FlyerAVR AVRMoveForward", Engine.Played);
    }

    [Theory]
    [InlineData("ResetAVRFlyer", "Flyer_AVR")]
    [InlineData("ResetAVRScene", "HEOS_AVR")]
    [InlineData("Aim", "5.Aiming")]
    [InlineData("Land", "2.5 Landing Page")]
    public void AvrMenuLoadsItsScene(string handler, string scene)
    {
        // Opening the landing page first brings a kept camera into Flyer_AVR, so the camera count
        // after each load checks that no second camera appears.
        Open<DontdestroyCamera>("2.5 Landing Page");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Flyer_AVR");
        Wait(0);
        var avr = Engine.Find<AVR_Info>();
        // The handler is found by name through reflection so one theory covers the four buttons.
        typeof(AVR_Info).GetMethod(handler).Invoke(avr, null);
        Wait(0);
        Assert.Equal(scene, Engine.Scene);
        Assert.Equal(1, Cameras());
        avr.Quit();
        // Quit is called on the old instance after the load; the test checks only that it reaches
        // Application.Quit.
        Assert.True(Application.QuitCalled);
    }

    [Theory]
    [InlineData("PressAiming", true)]
    [InlineData("PressHome", false)]
    public void ArrowIntroOnReturnFollowsTheKey(string press, bool intro)
    {
        var choice = Open<MoveBackChoice>("HEOS_AVR");
        // The press stores the arrow choice; ResetAVRScene reloads the scene and a new
        // MoveBackChoice is found to read it.
        typeof(MoveBackChoice).GetMethod(press).Invoke(choice, null);
        Engine.Find<AVR_Info>().ResetAVRScene();
        Wait(0);
        choice = Engine.Find<MoveBackChoice>();
        Assert.Equal(intro, choice.MoveBack.GetComponent<Animation>().isPlaying);
        Assert.Equal(intro, choice.Icons.GetComponent<Animation>().isPlaying);
        var flyer = Open<MoveBackChoiceF>("MoveBackChoiceF");
        typeof(MoveBackChoiceF).GetMethod(press).Invoke(flyer, null);
        // A freshly opened flyer scene shows MoveBack only when the stored choice was Aiming.
        Assert.Equal(intro, Open<MoveBackChoiceF>("MoveBackChoiceF").MoveBack.activeSelf);
    }

    [Fact]
    public void FirstVisitPlaysTheArrowIntro()
    {
        // With no stored choice, the first visit plays the intro.
        MoveBackChoice.ArrowKey = null;
        var choice = Open<MoveBackChoice>("HEOS_AVR");
        Assert.True(choice.MoveBack.GetComponent<Animation>().isPlaying);
    }
}
