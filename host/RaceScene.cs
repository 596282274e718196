// The start's builders for the race: the ActionPhase scene, the five bikes by MotoModel name and the traffic cars.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>Traffic car prefabs car1..carN.</summary>
    const int Cars = 3;

    /// <summary>
    /// The race scene has four roots: camera, menu canvas, menu manager and RaceManager. Link ties
    /// them together once everything is built.
    /// </summary>
    static void ActionPhase()
    {
        var camera = new GameObject("Main Camera", typeof(Camera), typeof(MotorCamera)) { tag = "MainCamera" };
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        var manager = new GameObject("IngameMenuManager", typeof(IngameMenuManager), typeof(SoundController));
        foreach (var type in new[] { typeof(IngameHUDMenuController), typeof(IngameMainMenuController), typeof(IngameMenuOption), typeof(IngameGameClearController),
            typeof(IngameGameOverController), typeof(IngameHighScoreController), typeof(IngameNewGameMenu), typeof(IngameChampionshipTrackDetail),
            typeof(RaceResultController), typeof(LoadingController), typeof(IngameMenuShopController), typeof(IngameMenuMap), typeof(IngameMenuMapInfo), typeof(IngameBonusController) })
            Make(type, canvas.transform);
        canvas.GetComponentInChildren<IngameHUDMenuController>().countDownController.gameObject.AddComponent<Text>();
        // With the toggles wired, a "set" on a toggle field calls its option handler.
        WireOptions(canvas.GetComponentInChildren<IngameMenuOption>());

        var race = new GameObject("RaceManager", typeof(RaceManager), typeof(PhotonView));
        var world = (WorldColliderController)Make(typeof(WorldColliderController), race.transform);
        // Side walls sit at x -12 and 12, and the ground lies below at y -1, 30 wide.
        Wall(world.colliderLeft, "colliderleft", new Vector3(-12, 1, 0), new Vector3(1, 10, 1));
        Wall(world.colliderRight, "colliderright", new Vector3(12, 1, 0), new Vector3(1, 10, 1));
        // The ground goes back to layer 0, off the Obstacle layer, so AI linecasts masked to
        // Obstacle see walls and cars but not the road.
        Wall(world.colliderGround, "ground", new Vector3(0, -1, 0), new Vector3(30, 1, 1)).layer = 0;
        var parallax = (ParallaxManager)Make(typeof(ParallaxManager), race.transform);
        parallax.layers = new[] { -40, 40 }.Select(x => new GameObject("scenery", typeof(MeshRenderer)) { }.transform).ToArray();
        // The two scenery layers sit 40 to each side and 500 ahead.
        parallax.layers[0].position = new Vector3(-40, 0, 500);
        parallax.layers[1].position = new Vector3(40, 0, 500);
        var traffic = (TrafficCreater)Make(typeof(TrafficCreater), race.transform);
        // The names car1..car3 are the ones RegisterPrefabs gives the Car builder.
        traffic.trafficTemplate = Enumerable.Range(1, Cars).Select(i => Resources.Load<GameObject>("car" + i)).ToArray();
        var destroyer = (TrafficDestroyer)Make(typeof(TrafficDestroyer), race.transform);
        // The destroyer's trigger box is 40 wide, 20 high and 2 deep.
        var gate = destroyer.gameObject.AddComponent<BoxCollider>();
        gate.isTrigger = true;
        gate.size = new Vector3(40, 20, 2);

        var manager2 = race.GetComponent<RaceManager>();
        manager2.startPointFolder = new GameObject("StartPoints");
        // Two lanes of four; the first two points are one behind the other, which gives the grid its direction.
        for (int i = 0; i < 8; i++)
        {
            var point = new GameObject("StartPoint" + i, typeof(HidenStartPoint));
            point.transform.SetParent(manager2.startPointFolder.transform);
            // Tracing it: i 0 and 1 give x -2 at z 80 and 86, i 2 and 3 give x 2 at z 80 and 86. i
            // 4..7 repeat the pattern 8 further back, at z 72 and 78.
            point.transform.position = new Vector3(i / 2 % 2 == 0 ? -2 : 2, 0, 80 - 8 * (i / 4) + 6 * (i % 2));
        }
        manager2.waypointTemplate = new GameObject("Waypoint", typeof(AIWaypoint));
        // The template sits far below and behind the course.
        manager2.waypointTemplate.transform.position = new Vector3(0, -100, -1000);
        manager2.waypointFolder = new GameObject("Waypoints");
        manager2.skybox = new[] { new Material { name = "sky1" }, new Material { name = "sky2" } };
        // Link runs last, so each empty component field points at the first matching component
        // among these roots.
        Link(camera, canvas, manager, race);
    }

    /// <summary>
    /// Renames the object, moves it to the Obstacle layer, places it and gives it a box of the
    /// given size. It returns the object so the caller can change more.
    /// </summary>
    static GameObject Wall(GameObject g, string name, Vector3 position, Vector3 size)
    {
        g.name = name;
        g.layer = LayerMask.NameToLayer("Obstacle");
        g.transform.position = position;
        g.AddComponent<BoxCollider>().size = size;
        return g;
    }

    static void RegisterPrefabs()
    {
        // Each model below Count gets two prefab names, the path-prefixed one and the bare one.
        // model is declared inside the loop, so each closure keeps its own model rather than the
        // last.
        for (int i = 0; i < (int)MotoModel.Count; i++)
        {
            var model = (MotoModel)i;
            Engine.RegisterPrefab(GameConst.motoPrefabPath + model, () => Bike(model));
            Engine.RegisterPrefab(model.ToString(), () => Bike(model));
        }
        for (int i = 1; i <= Cars; i++) Engine.RegisterPrefab("car" + i, Car);
    }

    /// <summary>A bike: engine, both riders' controllers, respawn, a box on the ground, body and rider meshes.</summary>
    static GameObject Bike(MotoModel model)
    {
        // The engine's object takes the model's name.
        var engine = (EngineController)Make(typeof(EngineController), null, model.ToString());
        var bike = engine.gameObject;
        engine.motoModel = model;
        // The sound set cycles with the model index: 0 gives 1, 1 gives 2, 2 gives 3, and 3 gives
        // 1 again.
        engine.engineSound = (int)model % 3 + 1;
        var body = engine.body.AddComponent<SkinnedMeshRenderer>();
        body.materials = new[] { new Material { name = "body_0" }, new Material { name = "wheels" } };
        engine.biker.AddComponent<SkinnedMeshRenderer>();
        engine.normalParticle.AddComponent<ParticleSystem>();
        engine.nitroParticle.AddComponent<ParticleSystem>();
        engine.biker.AddComponent<Animator>();
        engine.biker.AddComponent<PlayerAnimationController>();
        var player = bike.AddComponent<PlayerMotoController>();
        Fill(player);
        var view = new GameObject("farView").transform;
        view.SetParent(bike.transform, false);
        view.localPosition = new Vector3(0, 3, -6);
        // The first camera view is 3 up and 6 behind the bike; the second is the player's
        // viewPoint.
        player.cameraView = new[] { view, player.viewPoint };
        player.viewPoint.localPosition = new Vector3(0, 1.5f, 0);
        var ai = bike.AddComponent<AIMotorDriverController>();
        // The AI controller takes the player controller's display name.
        ai.displayName = player.displayName;
        bike.AddComponent<AIRespawnController>();
        bike.AddComponent<PhotonView>();
        bike.AddComponent<Rigidbody>();
        var box = bike.AddComponent<BoxCollider>();
        // With center 1 and height 2, the box spans y 0 to 2, resting on the ground.
        box.center = new Vector3(0, 1, 0);
        box.size = new Vector3(1, 2, 3.2f);
        // Link here ties together only the bike's own components.
        Link(bike);
        return bike;
    }

    /// <summary>A traffic car, placed 5 up by the game, so its box reaches down to the road.</summary>
    static GameObject Car()
    {
        var car = (TrafficController)Make(typeof(TrafficController));
        car.gameObject.layer = LayerMask.NameToLayer("Obstacle");
        car.gameObject.AddComponent<Rigidbody>();
        var box = car.gameObject.AddComponent<BoxCollider>();
        // The box spans -5 to -3 on y relative to the car; placed 5 up, it spans 0 to 2 on the
        // road.
        box.center = new Vector3(0, -4, 0);
        box.size = new Vector3(2, 2, 4);
        return car.gameObject;
    }
}
