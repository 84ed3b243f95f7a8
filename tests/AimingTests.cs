using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class AimingTests
{
    [Theory]
    [InlineData("LoadHEOS1", "scan_heos1", "HEOS1_Info")]
    [InlineData("LoadHEOS3", "scan_heos3", "HEOS3_Info")]
    [InlineData("LoadHEOS7", "scan_heos7", "HEOS7_Info")]
    [InlineData("LoadInfo", "scan_heos5", "HEOS5_xray")]
    [InlineData("LoadFlyer", "scan_flyer", "InfoFlyer")]
    [InlineData("LoadAVR", "scan_avr_pos", "HEOS_AVR")]
    [InlineData("LoadFlyerAVR", "scan_avr_flyer", "Flyer_AVR")]
    public void ScanLogsItsEventAndLoadsTheProduct(string handler, string scan, string scene)
    {
        typeof(LevelLoader).GetMethod(handler).Invoke(Open<LevelLoader>("5.Aiming"), null);
        // The hit is recorded as soon as the handler runs, but the scene change waits for the next
        // frame.
        Assert.Equal(new[] { $"event app_event/{scan}//1" }, GoogleAnalyticsV4.Hits);
        Wait(0);
        Assert.Equal(scene, Engine.Scene);
    }

    [Fact]
    public void TipsTakeTurnsAndTheOtherButtonsGoOn()
    {
        var aim = Open<LevelLoader>("5.Aiming");
        Assert.Equal((0f, 1f), (aim.Tip2.alpha, aim.Tip.alpha));
        // The tips trade places a little after five seconds.
        Wait(5.1f);
        Assert.Equal((1f, 0f), (aim.Tip2.alpha, aim.Tip.alpha));
        aim.WarningBand();
        // After WarningBand, 4.9 more seconds bring the tips back. The LevelLoader stays the same
        // object until another 0.2 seconds pass, when 5.Aiming is reloaded and replaced.
        Wait(4.9f);
        Assert.Equal((0f, 1f), (aim.Tip2.alpha, aim.Tip.alpha));
        Assert.Equal(aim, Engine.Find<LevelLoader>());
        Wait(0.2f);
        Assert.NotEqual(aim, Engine.Find<LevelLoader>());
        Assert.Equal("5.Aiming", Engine.Scene);
        Loads<LevelLoader>("5.Aiming", ("BTSelect", "8.BTSelect"), ("Bluetooth", "HouseOf Heos 1"), ("Back", "5.Aiming"), ("Aim", "5.Aiming"), ("Land", "2.5 Landing Page"));
        QuitClearsInfoOff<LevelLoader>("5.Aiming");
    }

    [Fact]
    public void LoadingBarFillsToFullBeforeTheBandSceneLoads()
    {
        var aim = Open<LevelLoader>("5.Aiming");
        aim.LoadBand();
        Assert.True(aim.LoadingScene.activeSelf);
        var fills = new List<float>();
        while (Engine.Scene == "5.Aiming")
        {
            fills.Add(aim.LoadingBar.fillAmount);
            Wait(0);
        }
        Assert.Equal("HouseOf Heos 1", Engine.Scene);
        // The bar starts empty, stands between 0.5 and 0.6 at the seventh sample, and reads 1 only
        // in the last two frames before the band scene opens.
        Assert.Equal(0f, fills[0]);
        Assert.InRange(fills[6], 0.5f, 0.6f);
        Assert.Equal(new[] { 1f, 1f }, fills.GetRange(fills.Count - 2, 2));
        Assert.Equal(fills.Count - 2, fills.IndexOf(1f));
    }
}
