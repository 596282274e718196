/*
 * Drives a player's motorbike on top of BaseMotoController. Input methods nudge the shared steer
 * and accel values, and FixedUpdate passes them to motoEngine on each physics step. Update runs
 * animation, distance and HUD updates for a locally driven bike, but only distance updates for a
 * networked copy owned by another client. Start runs Init and then PlayerSetup, which starts the
 * coroutines and builds eight child marker objects whose line casts PlayerAttack uses to find a
 * rider alongside. In multiplayer, player info and environment resets are applied locally and then
 * sent to the other clients by RPC.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PlayerMotoController : BaseMotoController {

    public Transform[] cameraView;
    /// <summary>
    /// Its world height is copied into the start points of the attack probes, so the side line
    /// casts run at that height and not at the bike's origin.
    /// </summary>
    public Transform viewPoint;
    [HideInInspector]
    public GameObject leftFrontSideGO, rightFrontSideGO, leftRearSideGO, rightRearSideGO;

    [HideInInspector]
    public GameObject leftFrontSideEndGO, rightFrontSideEndGO, leftRearSideEndGO, rightRearSideEndGO;

    /// <summary>
    /// Steer, accel and brake changes applied per input call. FactorSetup scales them once, so with
    /// the defaults steerOffset becomes 0.03 * 0.7 = 0.021 per ChangePlayerMotoSteer call.
    /// </summary>
    private float steerOffset = 0.03f, accelOffset = 0.1f, brakeOffset = 0.1f;
    [HideInInspector]
    public
    float steerFactor = 0.7f, accelFactor = 0.7f, brakeFactor = 0.7f;

    Vector3 m_leftFrontSidePos, m_rightFrontSidePos, m_leftRearSidePos, m_rightRearSidePos;
    /// <summary>
    /// Reused by every line cast in DetectAttackSide; each cast overwrites the hit for its side.
    /// </summary>
    RaycastHit hitRSide, hitLSide;

    bool IsOtherDriver;
    GameObject otherDriver;
    /// <summary>
    /// Nearest hit distance on each side from the last DetectAttackSide call; 0 means that side had
    /// no hit.
    /// </summary>
    float leftSideDistance, rightSideDistance;

    /// <summary>
    /// oASideOffset moves a probe start sideways from the bike centre, and oASideFromMid moves it
    /// forward or back. oASideDistance is the probe length, so with the defaults a left probe runs
    /// from 1.5 to 4.5 units left.
    /// </summary>
    public float oADistance = 10, oAWidth = 4, oASideDistance = 3, oASideOffset = 1.5f, oASideFromMid = 1.5f;
    /// <summary>
    /// -1 sets every bit, so the casts test all layers.
    /// </summary>
    public LayerMask visibleLayers = -1;

    /// <summary>
    /// isAttacking blocks a new attack until AttackDelay clears it. The three Driver flags record
    /// the last animation state that was set, so UpdateNormal changes the state only on a
    /// transition.
    /// </summary>
    bool isAttacking, IsDriverStarted, IsDriverBackward, IsDriverEnd;
    /// <summary>
    /// A rider hit farther along a probe than this is not counted.
    /// </summary>
    public float attackDistance = 2f;

    private void Start () {
        Init();
		PlayerSetup();
	}

    /// <summary>
    /// Waits 0.1 s, then multiplies the offsets by the factors. Running it again would compound the
    /// scaling, and PlayerSetup starts it only once.
    /// </summary>
    IEnumerator FactorSetup()
    {
        yield return new WaitForSeconds(0.1f);
        steerOffset *= steerFactor;
        brakeOffset *= brakeFactor;
        accelOffset *= accelFactor;
    }

    /// <summary>
    /// The four coroutines run independently. AttackDetectSetup runs right away, using the bike's
    /// pose at this moment.
    /// </summary>
    void PlayerSetup()
    {
        StartCoroutine(FactorSetup());
        StartCoroutine(PlayerAnimStart());
        StartCoroutine(LostWayFlashing());
        StartCoroutine(RespawnHandle());
        AttackDetectSetup();
    }

    /// <summary>
    /// Each start marker sits oASideOffset to the side and oASideFromMid forward or back, at
    /// viewPoint's height. Each end marker lies oASideDistance further out. All eight are parented
    /// to the bike, so they follow it after being placed once here.
    /// </summary>
    private void AttackDetectSetup()
    {
        //left front side
        m_leftFrontSidePos = transform.position + transform.TransformDirection(Vector3.left * oASideOffset);
        m_leftFrontSidePos += transform.TransformDirection(Vector3.forward * oASideFromMid);
        m_leftFrontSidePos.y = viewPoint.position.y;
        leftFrontSideGO = new GameObject("leftFrontSideGO");
        leftFrontSideGO.transform.position = m_leftFrontSidePos;
        leftFrontSideGO.transform.rotation = transform.rotation;
        leftFrontSideGO.transform.SetParent(transform);

        leftFrontSideEndGO = new GameObject("leftFrontSideEndGO");
        leftFrontSideEndGO.transform.position = m_leftFrontSidePos + transform.TransformDirection(Vector3.left * oASideDistance);
        leftFrontSideEndGO.transform.rotation = transform.rotation;
        leftFrontSideEndGO.transform.parent = transform;

        //left rear side
        m_leftRearSidePos = transform.position + transform.TransformDirection(Vector3.left * oASideOffset);
        m_leftRearSidePos.y = viewPoint.position.y;
        m_leftRearSidePos -= transform.TransformDirection(Vector3.forward * oASideFromMid);
        leftRearSideGO = new GameObject("leftRearSideGO");
        leftRearSideGO.transform.position = m_leftRearSidePos;
        leftRearSideGO.transform.rotation = transform.rotation;
        leftRearSideGO.transform.parent = transform;

        leftRearSideEndGO = new GameObject("leftRearSideEndGO");
        leftRearSideEndGO.transform.position = m_leftRearSidePos + transform.TransformDirection(Vector3.left * oASideDistance);
        leftRearSideEndGO.transform.rotation = transform.rotation;
        leftRearSideEndGO.transform.parent = transform;


        //right front side
        m_rightFrontSidePos = transform.position + transform.TransformDirection(Vector3.right * oASideOffset);
        m_rightFrontSidePos.y = viewPoint.position.y;
        m_rightFrontSidePos += transform.TransformDirection(Vector3.forward * oASideFromMid);
        rightFrontSideGO = new GameObject("rightFrontSideGO");
        rightFrontSideGO.transform.position = m_rightFrontSidePos;
        rightFrontSideGO.transform.rotation = transform.rotation;
        rightFrontSideGO.transform.parent = transform;

        rightFrontSideEndGO = new GameObject("rightFrontSideEndGO");
        rightFrontSideEndGO.transform.position = m_rightFrontSidePos + transform.TransformDirection(Vector3.right * oASideDistance);
        rightFrontSideEndGO.transform.rotation = transform.rotation;
        rightFrontSideEndGO.transform.parent = transform;

        //right rear side
        m_rightRearSidePos = transform.position + transform.TransformDirection(Vector3.right * oASideOffset);
        m_rightRearSidePos.y = viewPoint.position.y;
        m_rightRearSidePos -= transform.TransformDirection(Vector3.forward * oASideFromMid);
        rightRearSideGO = new GameObject("rightRearSideGO");
        rightRearSideGO.transform.position = m_rightRearSidePos;
        rightRearSideGO.transform.rotation = transform.rotation;
        rightRearSideGO.transform.parent = transform;

        rightRearSideEndGO = new GameObject("rightRearSideEndGO");
        rightRearSideEndGO.transform.position = m_rightRearSidePos + transform.TransformDirection(Vector3.right * oASideDistance);
        rightRearSideEndGO.transform.rotation = transform.rotation;
        rightRearSideEndGO.transform.parent = transform;

    }

    /// <summary>
    /// Casts the left front, left rear, right front and right rear probes in that order. With the
    /// default of 0 no side can match, so it only reports: 0 for no rider, otherwise the side of
    /// the last rider found. For example, riders at 1.2 left and 0.8 right with attackDistance 2
    /// give 2. When the requested side matches, it calls AttackSuccess, stops and returns 3.
    /// </summary>
    private int DetectAttackSide(int sideNeedDectect = 0)
    {
        // 0 = not detect
        // 1 = left
        // 2 = right
        // 3 = hit on the requested side
        int side = 0;
        // Zeroed first so that 0 can mean no hit during this call.
        leftSideDistance = rightSideDistance = 0;
        if (Physics.Linecast(leftFrontSideGO.transform.position, leftFrontSideEndGO.transform.position, out hitLSide, visibleLayers.value))
        {
            leftSideDistance = hitLSide.distance;
            // A zero distance, as when the cast starts inside a collider, becomes 0.01 so it is
            // not mistaken for no hit.
            if (leftSideDistance == 0)
            {
                leftSideDistance = 0.01f;
            }
            // Counts as a rider only on the Player or AIDriver layer and within attackDistance.
            IsOtherDriver = (hitLSide.transform.gameObject.layer == LayerMask.NameToLayer("Player") || hitLSide.transform.gameObject.layer == LayerMask.NameToLayer("AIDriver")) && leftSideDistance < attackDistance;
            if (IsOtherDriver)
            {
                otherDriver = hitLSide.transform.gameObject;
                side = 1;
                if (sideNeedDectect == side)
                {
                    AttackSuccess(otherDriver);
                    side = 3;
                    return side;
                }
            }
        }

        if (Physics.Linecast(leftRearSideGO.transform.position, leftRearSideEndGO.transform.position, out hitLSide, visibleLayers.value))
        {
            // Keeps the nearer of the front and rear hits of this call.
            if (leftSideDistance == 0 || leftSideDistance > hitLSide.distance)
            {
                leftSideDistance = hitLSide.distance;
            }
            if (leftSideDistance == 0)
            {
                leftSideDistance = 0.01f;
            }
            IsOtherDriver = (hitLSide.transform.gameObject.layer == LayerMask.NameToLayer("Player") || hitLSide.transform.gameObject.layer == LayerMask.NameToLayer("AIDriver")) && leftSideDistance < attackDistance;
            if (IsOtherDriver)
            {
                otherDriver = hitLSide.transform.gameObject;
                side = 1;
                if (sideNeedDectect == side)
                {
                    AttackSuccess(otherDriver);
                    side = 3;
                    return side;
                }
            }
        }

        if (Physics.Linecast(rightFrontSideGO.transform.position, rightFrontSideEndGO.transform.position, out hitRSide, visibleLayers.value))
        {
            rightSideDistance = hitRSide.distance;
            if (rightSideDistance == 0)
            {
                rightSideDistance = 0.01f;
            }
            IsOtherDriver = (hitRSide.transform.gameObject.layer == LayerMask.NameToLayer("Player") || hitRSide.transform.gameObject.layer == LayerMask.NameToLayer("AIDriver")) && rightSideDistance < attackDistance;
            if (IsOtherDriver)
            {
                otherDriver = hitRSide.transform.gameObject;
                side = 2;
                if (sideNeedDectect == side)
                {
                    AttackSuccess(otherDriver);
                    side = 3;
                    return side;
                }
            }
        }

        if (Physics.Linecast(rightRearSideGO.transform.position, rightRearSideEndGO.transform.position, out hitRSide, visibleLayers.value))
        {
            // Keeps the nearer of the right front and right rear hits, as on the left.
            if (rightSideDistance == 0 || rightSideDistance > hitRSide.distance)
            {
                rightSideDistance = hitRSide.distance;
            }
            if (rightSideDistance == 0)
            {
                rightSideDistance = 0.01f;
            }
            IsOtherDriver = (hitRSide.transform.gameObject.layer == LayerMask.NameToLayer("Player") || hitRSide.transform.gameObject.layer == LayerMask.NameToLayer("AIDriver")) && rightSideDistance < attackDistance;
            if (IsOtherDriver)
            {
                otherDriver = hitRSide.transform.gameObject;
                side = 2;
                if (sideNeedDectect == side)
                {
                    AttackSuccess(otherDriver);
                    side = 3;
                    return side;
                }
            }
        }
        return side;
    }

    private void Update()
    {
        // Copies owned by another client only track distance; their input, animation and HUD stay
        // with the owner.
        if (LevelLoadManager.Instance.IsMultiplayer && !photonView.isMine)
        {
            UpdateMultiplayer();
        }
        else
        {
            UpdateNormal();
        }
    }

    private void UpdateNormal()
    {
        if (raceStatus == RaceStatus.Racing)
        {

            if (driverHeath > 0)
            {
                // The IDLE branch always sets drive_end. The other two set their flags only when
                // ChangeAnimState returns true, so a refused change is tried again next frame.
                if (motoEngine.movingStatus == EngineController.MovingStatus.IDLE && !IsDriverEnd)
                {
                    ChangeAnimState(MotorAnimState.drive_end);
                    IsDriverStarted = false;
                    IsDriverBackward = false;
                    IsDriverEnd = true;
                }
                else if (motoEngine.reversing && motoEngine.movingStatus == EngineController.MovingStatus.BACKWARKING && !IsDriverBackward)
                {
                    if (ChangeAnimState(MotorAnimState.backwards))
                    {
                        IsDriverStarted = false;
                        IsDriverBackward = true;
                        IsDriverEnd = false;
                    }
                }
                else if (motoEngine.movingStatus == EngineController.MovingStatus.FORWARDING && !IsDriverStarted)
                {
                    if (ChangeAnimState(MotorAnimState.drive_loop))
                    {
                        IsDriverStarted = true;
                        IsDriverBackward = false;
                        IsDriverEnd = false;
                    }
                }
            }
            // Distance keeps updating while racing even when health is 0.
            UpdateDistance();
        }
        UpdateHud();
    }

    private void UpdateMultiplayer()
    {
        if (raceStatus == RaceStatus.Racing)
        {
            UpdateDistance();
        }
    }

    private void UpdateHud()
    {
        if (raceStatus == RaceStatus.Racing)
        {
            IngameMenuManager.Instance.hudMenu.UpdateRPM(motoEngine.EngineRPM);
            IngameMenuManager.Instance.hudMenu.UpdateSpeedText(((int)(motoEngine.speed)).ToString());
            IngameMenuManager.Instance.hudMenu.UpdateGearText(motoEngine.currentGear.ToString());
            IngameMenuManager.Instance.hudMenu.UpdatePlayerPosition();
            IngameMenuManager.Instance.hudMenu.UpdateLapInfo();
            IngameMenuManager.Instance.hudMenu.UpdateRaceTime();
        }
    }

    void FixedUpdate()
    {
        // Copies owned by another client take no engine input here.
        if (LevelLoadManager.Instance.IsMultiplayer && !photonView.isMine)
            return;

        if (raceStatus == RaceStatus.Racing)
        {
            // With no health left, input is zeroed; the last SetEngineInput argument is false only
            // while racing with health left.
            if (driverHeath <= 0) {
                steer = 0f;
                accel = 0f;
                motoEngine.SetEngineInput(steer, accel, true);
            }
            else
            {
                motoEngine.SetEngineInput(steer, accel, false);
            }
        }
        else if (raceStatus == RaceStatus.Finished)
        {
            ChangePlayerMotoSteer(1, true);
            // Steers against the bike's yaw as given by rotateAngle and scaled by maxSteerAngle.
            // If rotateAngle gives 15 and maxSteerAngle is 30, steer becomes -0.5.
            float steerAngle = -rotateAngle(transform.eulerAngles.y);
            steer = Mathf.Clamp(steerAngle / motoEngine.maxSteerAngle, -1f, 1f);
            accel = 0f;
            motoEngine.SetEngineInput(steer, accel, true);
        }
        else
        {
            steer = 0f;
            accel = 0f;
            motoEngine.SetEngineInput(steer, accel, true);
        }

    }

    /// <summary>
    /// The sign of dir sets the direction, and steer is clamped to -1..1. For example, 0.99 + 0.021
    /// is clamped to 1.
    /// </summary>
    public void ChangePlayerMotoSteer(int dir, bool reset = false)
    {
        if (reset)
            steer = 0;
        else
        {
            steer += steerOffset * dir;
            steer = Mathf.Clamp(steer, -1, 1);
        }
    }

    public void SetPlayerMotoSteer(float _steer)
    {
        steer = _steer;
    }

    /// <summary>
    /// A positive dir uses accelOffset; zero or negative uses brakeOffset. The result is clamped
    /// between MaxBackwardAccel and MaxforwardAccel.
    /// </summary>
    public void ChangePlayerMotoAccel(bool reset = false, int dir = 1)
    {
        if (reset)
            accel = 0;
        else
        {
            if (dir > 0)
            {
                accel += accelOffset * dir;
            }
            else
            {
                accel += brakeOffset * dir;
            }
            accel = Mathf.Clamp(accel, MaxBackwardAccel, MaxforwardAccel);
        }
    }

    /// <summary>
    /// A report-only scan picks the side. With no rider found, Random.Range(1, 3) picks 1 or 2,
    /// since its integer upper bound is exclusive. Attack gets true for left, and AttackDelay
    /// checks for a hit 0.5 s later.
    /// </summary>
    public void PlayerAttack()
    {
        if (isAttacking)
            return;
        isAttacking = true;
        int side = DetectAttackSide();
        if (side == 0)
        {
            side = Random.Range(1, 3);
        }
        Attack(side == 1);
        StartCoroutine(AttackDelay(side));
    }

    /// <summary>
    /// Clears isAttacking before the second scan. The scan then calls AttackSuccess only if a rider
    /// is still alongside on the chosen side, and the sound follows the result.
    /// </summary>
    private IEnumerator AttackDelay(int side)
    {
        yield return new WaitForSeconds(0.5f);
        isAttacking = false;
        int result = DetectAttackSide(side);

        if(result == 3)
        {
            PlayAttackSound(GameConst.SOUNDATTACKTYPE.SOUND_SUCCESS);
        }
        else
        {
            PlayAttackSound(GameConst.SOUNDATTACKTYPE.SOUND_MISS);
        }
    }

    /// <summary>
    /// Polls every 2 s while Idle, then every 0.5 s while Racing. The message shows if race length
    /// fell by more than 0.1 since the last tick before the final lap, for example from 120.0 to
    /// 119.8. lastTimeCorrectway is set only on ticks without such a drop.
    /// </summary>
    protected override IEnumerator LostWayFlashing()
    {
        if (LevelLoadManager.Instance.IsMultiplayer && !photonView.isMine)
            yield return null;
        while (raceStatus == RaceStatus.Idle)
        {
            yield return new WaitForSeconds(2f);
        }
        while (raceStatus == RaceStatus.Racing)
        {
            yield return new WaitForSeconds(0.5f);
            if (currentLap < totalLaps && lastRaceLenght > currentRaceLenght + 0.1f)
            {
                ShowWrongWayMessage(true);
                lastRaceLenght = currentRaceLenght;
            }
            else
            {
                ShowWrongWayMessage(false);
                lastRaceLenght = currentRaceLenght;
                lastTimeCorrectway = Time.time;
            }
        }
    }

    /// <summary>
    /// Applied locally first. Only the owning client then sends it to the others, so every copy is
    /// configured from the same properties.
    /// </summary>
    public void CallUpdatePlayerInfo(string photonPlayerName)
    {
        UpdatePlayerInfo(photonPlayerName);
        if (LevelLoadManager.Instance.IsMultiplayer)
        {
            if (photonView.isMine)
            {
                photonView.RPC("UpdatePlayerInfo", PhotonTargets.Others, photonPlayerName);
            }
        }
    }

    [PunRPC]
    public void UpdatePlayerInfo(string photonPlayerName)
    {
        PhotonPlayer photonPlayer = GetPhotonPlayer(photonPlayerName);
        Debug.Log(PlayerName + " UpdatePlayerInfo:" + photonPlayerName);
        if (photonPlayer != null)
        {
            int playerPos = (int)photonPlayer.customProperties["position"];

            if (RaceManager.Instance.startPoints != null && RaceManager.Instance.startPoints.Count > 0
                && playerPos >= 0 && playerPos < RaceManager.Instance.startPoints.Count)
            {
                transform.position = RaceManager.Instance.startPoints[playerPos].position;
                gameObject.layer = LayerMask.NameToLayer("Player");

                AIMotorDriverController comScript = gameObject.GetComponent<AIMotorDriverController>();
                Destroy(comScript);

                SkinnedMeshRenderer body = motoEngine.body.GetComponent<SkinnedMeshRenderer>();
                SkinnedMeshRenderer biker = motoEngine.biker.GetComponent<SkinnedMeshRenderer>();
                ChangeMotoSkin(body, biker, (int)photonPlayer.customProperties["BodyMatIndex"], (int)photonPlayer.customProperties["BikerMatIndex"]);

                motoEngine.MaxBrake = (float)photonPlayer.customProperties["BrakeTorque"];
                motoEngine.EngineTorque = (float)photonPlayer.customProperties["Torque"];
                motoEngine.maxSteerAngle = (float)photonPlayer.customProperties["MaxSteerAngle"];
                motoEngine.maxSpeed = (float)photonPlayer.customProperties["MaxSpeed"];
                motoEngine.MaxEngineRPM = (float)photonPlayer.customProperties["shiftUpRPM"];
                motoEngine.MinEngineRPM = (float)photonPlayer.customProperties["shiftDownRPM"];
                motoEngine.nitroTotal = (int)photonPlayer.customProperties["nitroTotal"];

                accelFactor = (float)photonPlayer.customProperties["AccelerFactor"];
                brakeFactor = (float)photonPlayer.customProperties["BrakeFactor"];
                steerFactor = (float)photonPlayer.customProperties["SteerFactor"];
                MaxforwardAccel = (float)photonPlayer.customProperties["AccelerFactor"];

                PlayerName = photonPlayer.name;

                motoEngine.Initialize();

            }
        }
    }

    /// <summary>
    /// Replaces every body material whose name contains "body_" with the loaded one.
    /// renderer.materials returns a copy, so the edited array must be assigned back. The biker's
    /// single material is replaced whole.
    /// </summary>
    void ChangeMotoSkin(SkinnedMeshRenderer body, SkinnedMeshRenderer bikerBody, int bodyMatIndex, int bikerMatIndex)
    {
        string path = GameConst.bikeMaterialsPath + motoEngine.motoModel.ToString() + "/Materials/body/body_" + bodyMatIndex;
        Material bodyMat = Resources.Load<Material>(path);
        var mats = body.materials;
        for (int i = 0; i < mats.Length; i++)
        {
            if (mats[i].name.Contains("body_"))
            {
                mats[i] = bodyMat;
            }
        }

        body.materials = mats;

        path = GameConst.bikerMaterialsPath + "Biker_" + bikerMatIndex;
        Material bikerMat = Resources.Load<Material>(path);
        bikerBody.material = bikerMat;
    }

    /// <summary>
    /// Returns the first name match, or null, which makes UpdatePlayerInfo do nothing.
    /// </summary>
    PhotonPlayer GetPhotonPlayer(string photonPlayerName)
    {
        foreach (var photonPlayer in PhotonNetwork.playerList)
        {
            if (photonPlayer.name == photonPlayerName)
                return photonPlayer;
        }

        return null;
    }

    private void ShowWrongWayMessage(bool IsShow)
    {
        // Only single-player or the owning client shows the HUD message.
        if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
            IngameMenuManager.Instance.hudMenu.ShowWrongWayMessage(IsShow);
    }

    /// <summary>
    /// Runs only for single-player or the owning client; remote copies get the result through
    /// CallResetEnvironment.
    /// </summary>
    protected override void ResetEnvironment()
    {
        if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
        {
            RaceManager.Instance.parallaxManager.ResetEnvironment();
            //Bike
            Vector3 newPos = transform.localPosition;
            // Shifts the bike back one lap length along local z in step with the environment
            // reset. Online, the new position is sent to the other clients.
            transform.localPosition = newPos - new Vector3(0, 0, LapLenght);
            if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
            {
                photonView.RPC("CallResetEnvironment", PhotonTargets.Others, transform.localPosition);
            }
        }

        

    }

    [PunRPC]
    public override void CallResetEnvironment(Vector3 pos)
    {
        // The owner skips this, so its own RPC moves only its copies on other clients.
        if (!photonView.isMine)
        {
            transform.localPosition = pos;
        }
    }
}
