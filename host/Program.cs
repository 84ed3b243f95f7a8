using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: opens the scene (or script) named on the command line through the stand-in engine,
/// then reads lines: a handler's name taps it (Script.Handler where two scripts have one, a word
/// after it for a handler that takes one), "wait SECONDS" lets game time pass, "load SCENE" opens
/// a scene as the user would. After each line it prints what changed.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project host -- SCENE   (then taps and waits on standard input)");
            return 2;
        }
        Scenes.Install();
        var report = new Report();
        Engine.Launch(args[0]);
        if (Engine.Scene == null) return 2;
        Engine.Step(0);
        report.Print();
        for (string line; (line = Console.ReadLine()?.Trim()) != null;)
        {
            if (line.Length == 0) continue;
            Console.WriteLine("> " + line);
            if (line.StartsWith("wait "))
            {
                if (float.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) Engine.Step(seconds);
                else Console.WriteLine($"  wait takes seconds, as in wait 1.5, not {line.Substring(5)}");
            }
            else if (line.StartsWith("load "))
            {
                SceneManager.LoadScene(line.Substring(5));
                Engine.Step(0);
            }
            else Tap(line);
            report.Print();
        }
        return 0;
    }

    /// <summary>Taps a handler as a touch on the screen does, then lets the frame run.</summary>
    static void Tap(string line)
    {
        var words = line.Split(' ', 2);
        var dot = words[0].LastIndexOf('.');
        var script = dot < 0 ? null : words[0].Substring(0, dot);
        var name = words[0].Substring(dot + 1);
        var found = Engine.FindAll<MonoBehaviour>()
            .Where(s => script == null || s.GetType().Name == script)
            .Select(s => (s, handler: s.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
            .Where(f => f.handler != null).ToList();
        if (found.Count != 1)
        {
            Console.WriteLine(found.Count == 0
                ? $"  no handler {words[0]} in this scene"
                : $"  {name} is in {string.Join(" and ", found.Select(f => f.s.GetType().Name))}: say which, as Script.{name}");
            return;
        }
        var (target, method) = found[0];
        Engine.Touch();
        Engine.Run(() => method.Invoke(target, method.GetParameters()
            .Select(p => Convert.ChangeType(words.ElementAtOrDefault(1), p.ParameterType, CultureInfo.InvariantCulture)).ToArray()));
        Engine.Step(0);
    }
}
