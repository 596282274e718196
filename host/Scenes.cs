// The start's scene and prefab builders: they make the game objects of each scene with the game's components
// and fill their inspector fields, as the scenes of the game would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Sub-panels that each field of their type gets as a child of its own.</summary>
    static readonly Type[] Parts = { typeof(MenuChampionShipAchivement), typeof(MenuSingleRaceAchivement), typeof(MenuTrackInfo), typeof(TrackAchievement), typeof(CountDownController), typeof(RoomController) };

    /// <summary>Templates the lists clone, by field name: the component each carries.</summary>
    static readonly Dictionary<string, Type> Templates = new Dictionary<string, Type>
    {
        ["raceItemTempalte"] = typeof(RaceItemController),
        ["userScoreTemplate"] = typeof(HighScoreUserController),
        ["opponentTemplate"] = typeof(RoomOpponentController),
        ["scoreTemplate"] = typeof(IngameUserTrackResult),
    };

    /// <summary>Reads the settings and registers the builders.</summary>
    public static void Setup()
    {
        Engine.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        Engine.DataPath = Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "data";
        APIConsts.SERVER_URL = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8765/gameapi/";
        Engine.RegisterScene("Loading", 0, Loading);
        Engine.RegisterScene("MainMenu", 1, MainMenu);
        Engine.RegisterScene("ActionPhase", 2, ActionPhase);
        RegisterPrefabs();
    }

    /// <summary>The menus on show: those faded in.</summary>
    public static IEnumerable<Component> Shown() =>
        UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Where(c => c.GetType().GetField("currentState")?.GetValue(c) is MenuState s && s == MenuState.DoFadeIn);

    static void Loading()
    {
        Camera();
        var levels = new GameObject("LevelLoadManager", typeof(LevelLoadManager), typeof(SingleRaceManager), typeof(ChampionShipManager), typeof(MotoManager), typeof(NetworkManager), typeof(PhotonView));
        var store = new GameObject("SoomlaManager", typeof(SoomlaManager));
        var helper = new GameObject("GameHelper", typeof(GameHelper), typeof(MenuManager), typeof(SoundManager), typeof(AdManager));
        new GameObject("ALTARIX", typeof(ALTARIXController), typeof(ALTARIX.UserInfoController), typeof(ALTARIX.HighScoreController), typeof(ALTARIX.GameConfigController),
            typeof(ALTARIX.TopHighScoreController), typeof(ALTARIX.RefreshTokenController), typeof(ALTARIX.AdsController)).transform.SetParent(helper.transform);
        var sound = new GameObject("soundTemplate", typeof(AudioSource));
        sound.transform.SetParent(helper.transform);
        helper.GetComponent<SoundManager>().soundTemplate = sound;
        Link(levels, store, helper);
    }

    static void MainMenu()
    {
        Camera();
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        var showcase = new GameObject("Showcase", typeof(ShowcaseController));
        var manager = new GameObject("MainMenuManager", typeof(MainMenuManager), typeof(RaceSelectionManager), typeof(SoundController), typeof(SocialProfileManager));
        foreach (var type in new[] { typeof(MainMenuBikeSelection), typeof(MainMenuRegister), typeof(MainMenuUpdateVersion), typeof(MenuSelectGameMode), typeof(MenuHighScoreController),
            typeof(MenuShop), typeof(MenuOption), typeof(MenuGarageController), typeof(MenuSelectBikeColor), typeof(MenuSelectBiker), typeof(MenuSingleRaceSelection),
            typeof(MenuChampionship), typeof(MenuChampionShipDetail), typeof(MenuSingleRaceTrackDetail), typeof(MenuChampionshipTrackDetail), typeof(MenuRateUs),
            typeof(MenuRoomManager), typeof(MenuWaitingRoomController), typeof(MenuExitPopup), typeof(MenuCommingSoon), typeof(MenuContinueGame), typeof(MenuSelectLevel),
            typeof(MenuBonus), typeof(MenuMap), typeof(MenuMapInfo), typeof(PopUPGarageItemUpgrade), typeof(PopUpBikeInfo) })
            Make(type, canvas.transform);
        // The championship detail's tiles are its tracks.
        var detail = canvas.GetComponentInChildren<MenuChampionShipDetail>();
        UnityEngine.Object.DestroyImmediate(detail.raceItemTempalte);
        detail.raceItemTempalte = Template(typeof(ChampionshipTrackItemController), detail, "raceItemTempalte");
        var options = canvas.GetComponentInChildren<MenuOption>();
        WireOptions(options);
        var rooms = canvas.GetComponentInChildren<MenuRoomManager>();
        rooms.maxPlayer.options.AddRange(new[] { "2", "4", "6" }.Select(n => new Dropdown.OptionData(n)));
        Link(canvas, manager, showcase);
    }

    /// <summary>The option toggles call their handlers, as the scene wires them.</summary>
    static void WireOptions(MenuOption options)
    {
        options.autoAcceleraterBtn.onValueChanged.AddListener(options.EnableAutoAccelerater);
        options.useAccelerationBtn.onValueChanged.AddListener(options.EnableSteerControl);
        options.soundBtn.onValueChanged.AddListener(options.EnableSound);
        options.musicBtn.onValueChanged.AddListener(options.EnableMusic);
    }

    static void Camera()
    {
        new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
    }

    /// <summary>Makes a game object with the component, filling its empty inspector fields.</summary>
    public static Component Make(Type type, Transform parent = null, string name = null)
    {
        var g = new GameObject(name ?? type.Name);
        if (parent != null) g.transform.SetParent(parent, false);
        if (typeof(BaseMenuController).IsAssignableFrom(type) || type.GetField("currentState") != null || type == typeof(CountDownController)) g.AddComponent<Animator>();
        var c = g.AddComponent(type);
        Fill(c);
        return c;
    }

    /// <summary>A widget field gets a child object with that widget; a GameObject field a child object (a template
    /// field a template with its component, inactive); a sub-panel field its own sub-panel.</summary>
    public static void Fill(Component c)
    {
        foreach (var f in Fields(c))
        {
            var t = f.FieldType;
            var value = f.GetValue(c);
            if (value is UnityEngine.Object o && o != null || value is Array a && a.Length > 0) continue;
            if (t == typeof(GameObject))
            {
                if (Templates.TryGetValue(f.Name, out var template)) f.SetValue(c, Template(template, c, f.Name));
                else f.SetValue(c, Child(c, f.Name, typeof(RectTransform)).gameObject);
            }
            else if (t.Assembly == typeof(Engine).Assembly && typeof(Component).IsAssignableFrom(t)) f.SetValue(c, Child(c, f.Name, t));
            else if (Parts.Contains(t)) f.SetValue(c, Make(t, c.transform, f.Name));
            else if (t == typeof(Sprite[])) f.SetValue(c, Enumerable.Range(1, 4).Select(i => new Sprite { name = f.Name + i }).ToArray());
            else if (t == typeof(Material[])) f.SetValue(c, new[] { new Material { name = f.Name + "1" } });
            else if (t == typeof(Button[])) f.SetValue(c, Enumerable.Range(0, 4).Select(i => (Button)Child(c, f.Name + i, typeof(Button))).ToArray());
        }
    }

    /// <summary>A template carrying the component, kept out of play like a prefab: active itself, under an inactive
    /// holder. A race tile is also a button.</summary>
    static GameObject Template(Type type, Component parent, string name)
    {
        var holder = parent.transform.Find("Templates") ?? new GameObject("Templates").transform;
        holder.SetParent(parent.transform, false);
        holder.gameObject.SetActive(false);
        var g = Make(type, holder, name).gameObject;
        if (typeof(RaceItemController).IsAssignableFrom(type)) { g.AddComponent<Image>(); g.AddComponent<Button>(); }
        return g;
    }

    /// <summary>Points each empty field of a game component type at the scene's component of that type.</summary>
    public static void Link(params GameObject[] roots)
    {
        var all = roots.SelectMany(r => r.GetComponentsInChildren<MonoBehaviour>(true)).ToArray();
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
        if (type == typeof(Button)) { g.AddComponent<Image>(); g.AddComponent<Shadow>(); Child(c, "Text", typeof(Text)); }
        return c;
    }
}
