// The start's scene and prefab builders: they make the game objects of each scene with the game's components
// and fill their inspector fields, as the scenes of the game would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>Reads the settings and registers the builders.</summary>
    public static void Setup()
    {
        Engine.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        Engine.DataPath = Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "data";
        Engine.RegisterScene("Loading", 0, () => Camera());
        Engine.RegisterScene("MainMenu", 1, () => Camera());
        Engine.RegisterScene("ActionPhase", 2, () => Camera());
    }

    /// <summary>The components that show as screens.</summary>
    public static IEnumerable<Component> Shown() => Enumerable.Empty<Component>();

    static void Camera()
    {
        new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
    }

    /// <summary>Makes a game object with the component, filling its empty inspector fields.</summary>
    public static T Make<T>(string name = null, Transform parent = null) where T : Component
    {
        var g = new GameObject(name ?? typeof(T).Name);
        if (parent != null) g.transform.SetParent(parent, false);
        var c = g.AddComponent<T>();
        if (g.GetComponent<Animator>() == null) g.AddComponent<Animator>();
        Fill(c);
        return c;
    }

    /// <summary>A UI field gets a child object with that widget; a GameObject field gets a child object.
    /// Fields of the game's own component types are joined later by Link.</summary>
    public static void Fill(Component c)
    {
        foreach (var f in Fields(c))
        {
            if (f.GetValue(c) is UnityEngine.Object o && o != null) continue;
            var t = f.FieldType;
            if (t == typeof(GameObject)) f.SetValue(c, Child(c, f.Name, typeof(RectTransform)).gameObject);
            else if (t.Assembly == typeof(Engine).Assembly && typeof(Component).IsAssignableFrom(t))
                f.SetValue(c, Child(c, f.Name, t));
        }
    }

    /// <summary>Points each empty field of a game component type at the scene's component of that type.</summary>
    public static void Link(GameObject root)
    {
        var all = root.GetComponentsInChildren<MonoBehaviour>(true);
        foreach (var c in all)
            foreach (var f in Fields(c))
                if (f.FieldType.Assembly == typeof(GameConst).Assembly && typeof(Component).IsAssignableFrom(f.FieldType) && f.GetValue(c) as UnityEngine.Object == null)
                    f.SetValue(c, all.FirstOrDefault(f.FieldType.IsInstanceOfType));
    }

    static IEnumerable<FieldInfo> Fields(Component c) =>
        c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            .Where(f => f.DeclaringType.Assembly == typeof(GameConst).Assembly && (f.IsPublic || f.IsDefined(typeof(SerializeField))));

    public static Component Child(Component parent, string name, Type type)
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent.transform, false);
        var c = g.AddComponent(type);
        if (type == typeof(UnityEngine.UI.Button)) { g.AddComponent<UnityEngine.UI.Image>(); Child(c, "Text", typeof(UnityEngine.UI.Text)); }
        return c;
    }
}
