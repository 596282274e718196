using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, in a fresh data folder, with the game's static state as at launch,
/// against a server stand-in on this machine; what the game logs is kept in Log.</summary>
public abstract class GameTest : IDisposable
{
    static readonly GameServer sharedServer = new GameServer(FreePort(), 100);
    protected GameServer server = sharedServer;
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Console.SetOut(log);
        Launch();
    }

    protected string Log => log.ToString();

    /// <summary>Starts (or restarts) the game on the same data folder.</summary>
    protected void Launch()
    {
        Engine.Reset();
        // The store catalogue reads the running game's bikes when first touched; it is the same in every run.
        foreach (var type in typeof(GameConst).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition && t != typeof(InAppAssets)))
        {
            foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            if (type.TypeInitializer != null) Initializer(type)();
        }
        UnityEngine.Random.InitState(7);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
        Program.Boot();
    }

    /// <summary>Runs the type's static initializer again (reflection's Invoke does not).</summary>
    static Action Initializer(Type type)
    {
        var method = new DynamicMethod("init", null, Type.EmptyTypes, type.Module, true);
        var il = method.GetILGenerator();
        il.Emit(OpCodes.Call, type.TypeInitializer);
        il.Emit(OpCodes.Ret);
        return (Action)method.CreateDelegate(typeof(Action));
    }

    protected static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    protected static string Do(params string[] lines) => string.Concat(lines.Select(Commands.Run));

    protected static string Screen => Commands.Screen();

    /// <summary>Registers a new player from the register menu.</summary>
    protected static void Register(string name = "Rider") => Do("set MainMenuRegister.textbox " + name, "tap MainMenuRegister Register", "wait 1");

    public virtual void Dispose()
    {
        Engine.Reset();
        Console.SetOut(console);
        if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
    }
}
