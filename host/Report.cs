/*
 * Each Print compares the engine's state with a snapshot kept from the previous Print, so it must
 * run after every step. Any change that is made and undone between two calls goes unseen. Objects
 * are compared through the string maps that Describe builds. The animation, analytics and URL
 * lists are append-only, so counts of what was already shown are enough to find new entries.
 * PlayerPrefs is compared against a copy of its keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Prints what changed since the last report: objects and their panels, sounds, colours, bars and
/// renderers, then the scene, animations, analytics hits, URLs, PlayerPrefs keys and quit.
/// </summary>
sealed class Report
{
    /// <summary>How a blank object starts, the "before" of objects a scene has just made.</summary>
    static readonly Dictionary<string, string> Blank = new Dictionary<string, string>
    {
        ["is"] = "shown", ["alpha"] = "1", ["raycasts"] = "on", ["sound"] = "stopped", ["clip"] = "none", ["volume"] = "1",
        ["colour"] = "white", ["fill"] = "1", ["renderer"] = "on", ["texture"] = "none",
    };

    /// <summary>
    /// Holds Describe's output from the last Print. It is keyed by the object itself, so an object
    /// of the same name made by a new load counts as new.
    /// </summary>
    Dictionary<GameObject, Dictionary<string, string>> last = new Dictionary<GameObject, Dictionary<string, string>>();
    int loads, played, hits, urls;
    Dictionary<string, int> prefs = new Dictionary<string, int>();
    bool quit;

    public void Print()
    {
        var now = Engine.Objects.ToDictionary(o => o, Describe);
        // A changed load count means a load happened. Objects missing now were swept away by it
        // and are not reported as destroyed; only objects that are still present from before are
        // named as kept.
        if (Engine.Loads != loads)
        {
            Console.WriteLine("  scene now " + Engine.Scene);
            foreach (var kept in now.Keys.Where(last.ContainsKey)) Console.WriteLine($"  {kept.name} kept");
            loads = Engine.Loads;
        }
        else foreach (var gone in last.Keys.Where(o => !now.ContainsKey(o))) Console.WriteLine($"  {gone.name} destroyed");
        foreach (var (o, state) in now)
        {
            // A new object is compared with Blank, so only what differs from a fresh object
            // prints. For example, a new object that is hidden prints "is hidden", while a stopped
            // AudioSource prints nothing about its sound.
            var before = last.GetValueOrDefault(o, Blank);
            foreach (var (key, value) in state)
                if (before.GetValueOrDefault(key) != value) Console.WriteLine($"  {o.name} {key} {value}");
        }
        last = now;
        foreach (var animation in Engine.Played.Skip(played)) Console.WriteLine("  animation " + animation);
        foreach (var hit in GoogleAnalyticsV4.Hits.Skip(hits)) Console.WriteLine("  analytics " + hit);
        foreach (var url in Application.OpenedURLs.Skip(urls)) Console.WriteLine("  opened " + url);
        (played, hits, urls) = (Engine.Played.Count, GoogleAnalyticsV4.Hits.Count, Application.OpenedURLs.Count);
        // int.MinValue stands for a key that was not there before, so a newly set key always
        // prints, unless it was set to int.MinValue itself.
        foreach (var (key, value) in PlayerPrefs.Keys.Where(k => prefs.GetValueOrDefault(k.Key, int.MinValue) != k.Value))
            Console.WriteLine($"  PlayerPrefs {key} = {value}");
        foreach (var key in prefs.Keys.Where(k => !PlayerPrefs.HasKey(k))) Console.WriteLine($"  PlayerPrefs {key} deleted");
        prefs = PlayerPrefs.Keys.ToDictionary(k => k.Key, k => k.Value);
        if (Application.QuitCalled && !quit) Console.WriteLine("  quit");
        quit = Application.QuitCalled;
    }

    static Dictionary<string, string> Describe(GameObject o)
    {
        var state = new Dictionary<string, string> { ["is"] = o.activeSelf ? "shown" : "hidden" };
        if (o.GetComponent<CanvasGroup>() is CanvasGroup panel)
        {
            state["alpha"] = panel.alpha.ToString();
            state["raycasts"] = panel.blocksRaycasts ? "on" : "off";
        }
        if (o.GetComponent<AudioSource>() is AudioSource sound)
        {
            state["sound"] = sound.isPlaying ? "playing " + (sound.clip?.name ?? "its clip") : "stopped";
            state["clip"] = sound.clip?.name ?? "none";
            state["volume"] = sound.volume.ToString();
        }
        if (o.GetComponent<Image>() is Image image)
        {
            state["colour"] = image.color.ToString();
            // With "0.##", a fill of 0.555 prints as 0.56 and a full bar prints as 1.
            state["fill"] = image.fillAmount.ToString("0.##");
        }
        if (o.GetComponent<Renderer>() is Renderer renderer)
        {
            state["renderer"] = renderer.enabled ? "on" : "off";
            state["texture"] = renderer.material.mainTexture?.name ?? "none";
        }
        return state;
    }
}
