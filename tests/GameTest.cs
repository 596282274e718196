using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, in a fresh data folder, with the game's static state as at launch.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest() => Launch();

    /// <summary>Starts (or restarts) the game on the same data folder.</summary>
    protected void Launch()
    {
        Engine.Reset();
        // The store catalogue reads the running game's bikes when first touched; it is the same in every run.
        foreach (var type in typeof(GameConst).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition && t != typeof(InAppAssets)))
        {
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            type.TypeInitializer?.Invoke(null, null);
        }
        Scenes.Setup();
        Engine.DataPath = dataDir;
        Engine.Start(GameConst.SCENE.Loading.ToString());
        Engine.Run(2);
    }

    protected static string Do(params string[] lines) => string.Concat(lines.Select(Commands.Run));

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
    }
}
