using UnityEngine;
using System.Collections;

/// <summary>
/// A computer rider: it steers toward its next waypoint at its own throttle. The bike prefabs carry
/// both controllers, so an AI copy removes its PlayerMotoController.
/// </summary>
public class AIMotorDriverController : BaseMotoController
{
    /// <summary>
    /// Throttle range; each rider picks its own at start.
    /// </summary>
    public float minAccel = 0.75f, maxAccel = 0.95f;

    /// <summary>
    /// Lateral offset that gives full steer.
    /// </summary>
    public float steerDistance = 10f;

    /// <summary>
    /// How far ahead the rider looks for traffic, and how wide.
    /// </summary>
    public float lookAhead = 60f, lookWidth = 1f;

    /// <summary>
    /// The throttle this rider picked.
    /// </summary>
    float throttle;

    void Start()
    {
        Init();
        throttle = Random.Range(minAccel, maxAccel);
        StartCoroutine(PlayerAnimStart());
        StartCoroutine(RespawnHandle());
    }

    void Update()
    {
        if (IsRiding())
        {
            UpdateDistance();
            // Riding the right way keeps the wrong-way timer fresh, as the player's LostWayFlashing does.
            if (currentRaceLenght >= lastRaceLenght)
            {
                lastTimeCorrectway = Time.time;
            }
            lastRaceLenght = currentRaceLenght;
        }
    }

    /// <summary>
    /// True while the rider races, and once the race has ended for everyone, until it has ridden its own laps.
    /// </summary>
    public bool IsRiding()
    {
        return (raceStatus == RaceStatus.Racing || raceStatus == RaceStatus.Finished) && currentLap < totalLaps;
    }

    void FixedUpdate()
    {
        if (LevelLoadManager.Instance.IsMultiplayer && !photonView.isMine)
            return;

        if (IsRiding() && driverHeath > 0 && currentWaypoint < waypoints.Count)
        {
            accel = throttle;
            Vector3 target = transform.InverseTransformPoint(waypoints[currentWaypoint].position);
            steer = Mathf.Clamp(target.x / steerDistance, -1f, 1f);
            Transform obstacle = ObstacleAhead();
            if (obstacle != null)
            {
                // Swerves away from the car ahead.
                steer = transform.InverseTransformPoint(obstacle.position).x > 0 ? -1f : 1f;
            }
            motoEngine.SetEngineInput(steer, accel, false);
        }
        else
        {
            // A downed or finished rider holds no throttle, as the player does.
            accel = 0f;
            motoEngine.SetEngineInput(0f, accel, true);
        }
    }

    /// <summary>
    /// The nearest obstacle on the rider's path, looking straight ahead from its middle and both
    /// sides; null when the way is clear.
    /// </summary>
    Transform ObstacleAhead()
    {
        RaycastHit hit;
        int mask = 1 << LayerMask.NameToLayer("Obstacle");
        for (float x = -lookWidth; x <= lookWidth; x += lookWidth)
        {
            Vector3 from = transform.position + transform.TransformDirection(new Vector3(x, 1f, 0));
            if (Physics.Linecast(from, from + transform.forward * lookAhead, out hit, mask))
            {
                return hit.transform;
            }
        }
        return null;
    }

    /// <summary>
    /// Gives the bike a random body colour and rider outfit.
    /// </summary>
    public void CallChangeMotoSkin()
    {
        int body = Random.Range(0, Resources.LoadAll<Material>(GameConst.bikeMaterialsPath + motoEngine.motoModel + "/Materials/body").Length);
        int biker = Random.Range(0, Resources.LoadAll<Material>(GameConst.bikerMaterialsPath).Length);
        ChangeMotoSkin(body, biker);
        if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
        {
            this.photonView.RPC("ChangeMotoSkin", PhotonTargets.Others, body, biker);
        }
    }

    [PunRPC]
    public void ChangeMotoSkin(int bodyMatIndex, int bikerMatIndex)
    {
        MotoManager.ChangeMotoSkin(motoEngine, bodyMatIndex, bikerMatIndex);
    }

    public void CallChangeMotoInfo(string driverName)
    {
        ChangeMotoInfo(driverName);
        if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
        {
            this.photonView.RPC("ChangeMotoInfo", PhotonTargets.Others, driverName);
        }
    }

    /// <summary>
    /// Names the rider and makes the bike an AI one.
    /// </summary>
    [PunRPC]
    public void ChangeMotoInfo(string driverName)
    {
        PlayerName = driverName;
        gameObject.layer = LayerMask.NameToLayer("AIDriver");
        Destroy(GetComponent<PlayerMotoController>());
    }
}
