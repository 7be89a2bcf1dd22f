// Test helper: a fresh world for each test. The game, its stand-ins, the start and these tests load
// anew in a load context of their own, so every static starts over, with a save folder of its own.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class World
{
    static readonly string[] Fresh = { "Stubs", "Game", "Example", "Tests" };
    readonly StringWriter output = new StringWriter();
    public Session Session;

    class Context : AssemblyLoadContext
    {
        protected override Assembly Load(AssemblyName name) =>
            Fresh.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
    }

    public static string NewFolder() => Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    /// <summary>Runs a lambda that captures nothing in a fresh world; the game starts at its first command.</summary>
    public static void Run(Action<World> body, string folder = null, string proxy = "http://127.0.0.1:9")
    {
        Environment.SetEnvironmentVariable(Application.DataFolderVariable, folder ?? NewFolder());
        Environment.SetEnvironmentVariable("http_proxy", proxy);
        var tests = new Context().LoadFromAssemblyPath(typeof(World).Assembly.Location);
        var method = tests.ManifestModule.ResolveMethod(body.Method.MetadataToken);
        var target = method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType, true);
        var world = tests.GetType(nameof(World)).GetMethod(nameof(Begin), BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        try { method.Invoke(target, new[] { world }); }
        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
    }

    static World Begin() => new World();

    /// <summary>Everything printed so far, from the start on.</summary>
    public string Printed => output.ToString();

    /// <summary>Runs one command of the start and gives what it printed, screen included.</summary>
    public string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        if (Session == null) Session = new Session(output);
        foreach (var command in commands) Session.Run(command);
        return output.ToString().Substring(from);
    }

    /// <summary>An active object by name, or by the end of its path ("AllMenus/Shop").</summary>
    public static GameObject Find(string name) => 
        Engine.Live().FirstOrDefault(g => g.activeInHierarchy && ("/" + Session.Path(g.transform)).EndsWith("/" + name));
    public static bool Shown(string panel) => Find(panel) != null;
    public static string Text(string panel, string label) =>
        Engine.Live().First(g => g.name == label && g.transform.parent.name == panel).GetComponent<UILabel>().text;

    /// <summary>From the main menu to level 1 of episode 1, until the level runs.</summary>
    public void PlayLevel(int level = 1) => Do("click Play", "click Play", "click Episode1", "click Level" + level, "wait 3");
}
