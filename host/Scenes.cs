using System.Linq;
using UnityEngine;
using Vuforia;

/// <summary>
/// The table of scenes, from the names the scripts load, in place of the scenes that are not here;
/// every script is also a scene of its own under its class name.
/// </summary>
public static class Scenes
{
    public static void Install()
    {
        foreach (var script in typeof(AVR_Info).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
            Engine.Scenes[script.Name] = new[] { script };
        Engine.Scenes["Screensaver"] = new[] { typeof(ScreensaverToLand) };
        Engine.Scenes["2.5 Landing Page"] = new[] { typeof(DontdestroyCamera), typeof(ScreensaverOn), typeof(SetLang), typeof(DropDownMenu) };
        Engine.Scenes["5.Aiming"] = new[] { typeof(LevelLoader), typeof(BackgroundPlaneBehaviour), typeof(CloudRecoBehaviour), typeof(CylinderTargetBehaviour) };
        Engine.Scenes["8.BTSelect"] = new[] { typeof(ChooseBT), typeof(LevelLoader) };
        Engine.Scenes["HouseOf Heos 1"] = Engine.Scenes["FlyerBand"] = new[] { typeof(PlayInfo) };
        Engine.Scenes["HEOS1_Info"] = new[] { typeof(HEOS1Info) };
        Engine.Scenes["HEOS3_Info"] = new[] { typeof(HEOS3Info) };
        Engine.Scenes["HEOS5_xray"] = new[] { typeof(HEOS5Xray) };
        Engine.Scenes["HEOS7_Info"] = new[] { typeof(HEOS7Info) };
        Engine.Scenes["InfoFlyer"] = new[] { typeof(FlyerInfo) };
        Engine.Scenes["HEOS_AVR"] = new[] { typeof(AVR_Info), typeof(MoveBackChoice) };
        Engine.Scenes["Flyer_AVR"] = new[] { typeof(AVR_Info), typeof(MoveBackChoiceF) };
        Engine.Tags[typeof(DontdestroyCamera)] = "MainCamera";
    }
}
