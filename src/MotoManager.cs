using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the bikes of a single-player race on the starting grid: the player's bike first, with
/// its engine figures and part levels, then the computer riders behind it.
/// </summary>
public class MotoManager : MonoBehaviour
{
    public string[] aiDriverNames = new string[] { "Max", "Rossi", "Marquez", "Lorenzo", "Stoner", "Pedrosa", "Dovi", "Vinales" };

    /// <summary>
    /// Makes the player's bike from the selected garage bike at the first start point.
    /// </summary>
    public PlayerMotoController CreatePlayerDriver(List<Transform> startPoints)
    {
        BikeInfo info = LevelLoadManager.Instance.playerData.bikeInfos[LevelLoadManager.Instance.playerMotoSelectedIndex];
        GameObject bike = CreateBike(info.Model, startPoints[0]);
        bike.layer = LayerMask.NameToLayer("Player");
        Destroy(bike.GetComponent<AIMotorDriverController>());

        PlayerMotoController player = bike.GetComponent<PlayerMotoController>();
        player.PlayerName = APIConsts.userName;
        EngineController engine = player.motoEngine;
        engine.MaxBrake = info.BrakeTorque;
        engine.EngineTorque = info.torque.getItemValue();
        engine.maxSteerAngle = info.MaxSteerAngle;
        engine.maxSpeed = info.MaxSpeed;
        engine.MaxEngineRPM = info.shiftUpRPM;
        engine.MinEngineRPM = info.shiftDownRPM;
        engine.nitroTotal = SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO);
        player.accelFactor = info.accelerFactor.getItemValue();
        player.brakeFactor = info.brakeFactor.getItemValue();
        player.steerFactor = info.steerFactor.getItemValue();
        ChangeMotoSkin(engine, info.BodyMatIndex, info.BikerMatIndex);
        engine.Initialize();
        return player;
    }

    /// <summary>
    /// Makes AIDriverNo computer riders of random models on the start points after the player's.
    /// </summary>
    public List<AIMotorDriverController> CreateAIDriver(List<Transform> startPoints)
    {
        List<AIMotorDriverController> drivers = new List<AIMotorDriverController>();
        int driverNumber = LevelLoadManager.Instance.AIDriverNo;
        if (driverNumber >= startPoints.Count)
        {
            Debug.Log("Not enough start point for AI driver");
            return drivers;
        }
        for (int i = 0; i < driverNumber; i++)
        {
            MotoModel model = (MotoModel)Random.Range(0, (int)MotoModel.Count);
            AIMotorDriverController driver = CreateBike(model, startPoints[i + 1]).GetComponent<AIMotorDriverController>();
            driver.CallChangeMotoSkin();
            driver.CallChangeMotoInfo(aiDriverNames[i % aiDriverNames.Length]);
            drivers.Add(driver);
        }
        return drivers;
    }

    /// <summary>
    /// Makes a bike of that model from its prefab at the point.
    /// </summary>
    public static GameObject CreateBike(MotoModel model, Transform startPoint)
    {
        GameObject prefab = Resources.Load<GameObject>(GameConst.motoPrefabPath + model);
        return Instantiate(prefab, startPoint.position, startPoint.rotation);
    }

    /// <summary>
    /// Puts the body colour and the rider outfit of those indexes on the bike.
    /// </summary>
    public static void ChangeMotoSkin(EngineController engine, int bodyMatIndex, int bikerMatIndex)
    {
        SkinnedMeshRenderer body = engine.body.GetComponent<SkinnedMeshRenderer>();
        body.material = Resources.Load<Material>(GameConst.bikeMaterialsPath + engine.motoModel + "/Materials/body/body_" + bodyMatIndex);
        SkinnedMeshRenderer biker = engine.biker.GetComponent<SkinnedMeshRenderer>();
        biker.material = Resources.Load<Material>(GameConst.bikerMaterialsPath + "Biker_" + bikerMatIndex);
    }
}
