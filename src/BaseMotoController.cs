/*
 * Runs one motorbike rider in a race that may be networked with Photon: lap and waypoint progress,
 * rider animations and sounds, nitro, attacks, crashes, respawns and the finish. Most actions come
 * in pairs: a public CallX method runs X locally and, in multiplayer on the owning copy, sends X
 * as an RPC to the other copies, which apply it without sending it on. The HUD, camera and
 * inventory are touched only on the owning or single-player copy. StartRace must run first,
 * because it fills the waypoint list, lap count and lap length that progress tracking reads.
 */
using System.Collections;
using UnityEngine;
public class BaseMotoController : Photon.PunBehaviour
{
    public delegate void LastWaypointHandler(AIEventArgs e);
    /// <summary>
    /// Static, so one handler list is shared by every rider instance.
    /// </summary>
    public static LastWaypointHandler onLastWaypoint;
    /// <summary>
    /// distance to next waypoint
    /// </summary>
    protected float distanceNextWp;

    #region player injury characteristic
    /// <summary>
    /// Fetched in RespawnHandle; NextWaypoint disables it once a rider has no laps left to run.
    /// </summary>
    protected AIRespawnController aiRespawnController;

    public DriveMode driveMode = DriveMode.Laps;
    public TextMesh displayName;

    public string PlayerName;

    [HideInInspector]
    public int Order = -1;

    [HideInInspector]
    public int gold;
    [HideInInspector]
    public float StartTime;
    [HideInInspector]
    public float TotalRaceTime = -1;

    public RaceStatus raceStatus;
    [HideInInspector]
    public int totalLaps = 1;
    [HideInInspector]
    public int currentLap;
    [HideInInspector]
    public float LapLenght;
    [HideInInspector]
    public int currentWaypoint;
    [HideInInspector]
    public float currentAngle;
    /// <summary>
    /// Distance covered over the whole race, across laps; UpdateDistance recomputes it and
    /// SyncRacePosition can overwrite it from the network.
    /// </summary>
    public float currentRaceLenght;
    /// <summary>
    /// Infinity until FinishRace stamps Time.time; SyncRacePosition can also overwrite it.
    /// </summary>
    public float FinishTime = Mathf.Infinity;

    [HideInInspector]
    public Vector3 lastCorrectPos;
    protected float distanceToWaypoint = 4;
    [HideInInspector]
    public System.Collections.Generic.List<Transform> waypoints = new System.Collections.Generic.List<Transform>();
    protected float lastRaceLenght = Mathf.NegativeInfinity;//1 vong
    public int playerHeathDefault = 1;
    [HideInInspector]
    public int driverHeath = 1;
    public EngineController motoEngine;
    public PlayerAnimationController player_anim;

    /// <summary>
    /// These accel limits also set IsMotoStucked's thresholds: input above MaxforwardAccel - 0.1
    /// (0.9 by default) or below MaxBackwardAccel + 0.1 (-0.1) counts as pressing the throttle.
    /// </summary>
    public float MaxBackwardAccel = -0.2f;
    public float MaxforwardAccel = 1;
    public float MinforwardAccel = 0.2f;

    protected float steer;
    protected float accel;
    protected float currentTotalNitroTime;//Chi so mau dot cua nitro
    #endregion

    /// <summary>
    /// Makes sure PlayAnimEnd starts the end-of-race loop only once.
    /// </summary>
    private bool IsHasPlayAnimEnd = false;
    /// <summary>
    /// Blocks a second damage coroutine from starting while one is already running.
    /// </summary>
    private bool IsUnderAttacked = false;
    private bool isaccelUsed = false;

    /// <summary>
    /// Seconds without a refresh of lastTimeCorrectway before IsWrongway reports true.
    /// </summary>
    protected float timeWrongway = 5;


    /// <summary>
    /// timePressAccel marks when the throttle was last idle and timeStucked when the bike last
    /// moved faster than 3; IsMotoStucked compares both with Time.time.
    /// </summary>
    private float timePressAccel = 0;
    private float timeStucked = 0;
    protected float lastTimeCorrectway = 0;


    private void Awake()
    {
        // Every method that touches motoEngine assumes an EngineController sits on this same
        // GameObject.
        motoEngine = this.gameObject.GetComponent<EngineController>();
    }

    /// <summary>
    /// loading config    
    /// </summary>
    protected void Init()
    {
        // Restores full health and hides both exhaust effects, so the bike starts with no
        // particles showing.
        driverHeath = playerHeathDefault;
        motoEngine.normalParticle.SetActive(false);
        motoEngine.nitroParticle.SetActive(false);
    }

    public void CallNextWaypoint(int waypointIndex)
    {
        // Single-player, or the owning copy in multiplayer, advances its own waypoint; remote
        // copies get the same index through the RPC below.
        if (!LevelLoadManager.Instance.IsMultiplayer || photonView.isMine)
        {
            NextWaypoint(waypointIndex);
        }
        if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
        {
            this.photonView.RPC("NextWaypoint", PhotonTargets.Others, waypointIndex);
        }
    }
    [PunRPC]
    public virtual void NextWaypoint(int waypointIndex)
    {
        // The index passed in is the waypoint just reached, so the target becomes the next one.
        currentWaypoint = waypointIndex + 1;
        // Race length modulo lap length gives the distance into the current lap; for example, with
        // LapLenght 1000, a race length of 2300 gives 300.
        float currentLaplenght = currentRaceLenght % LapLenght;
        TotalRaceTime = Time.time - StartTime;
        // Past the last waypoint means a lap is done; with totalLaps 2, the first wrap sets
        // currentLap to 1 and calls ResetEnvironment, and the second sets it to 2 and calls
        // FinishRace.
        if (currentWaypoint >= waypoints.Count || currentLaplenght >= LapLenght)
        {
            if (driveMode == DriveMode.Laps && currentLap < totalLaps)
            {
                currentWaypoint = 0;
                currentLap++;
                if (currentLap == totalLaps)
                {
                    FinishRace();
                }
                else
                {
                    ResetEnvironment();
                }
            }
            else
            {
                // In other drive modes, or when no laps remain, stops the automatic respawn
                // controller.
                aiRespawnController.enabled = false;
            }
        }
    }
    /// <summary>
    /// update distance to race
    /// </summary>
    protected void UpdateDistance()
    {
        // The guard keeps waypoints[currentWaypoint] in range and stops updating once every lap is
        // done.
        if (currentWaypoint < waypoints.Count && currentLap < totalLaps)
        {
            // Distance equals the finished laps times lap length, plus the waypoint's cumulative
            // length, minus the straight-line distance still to go; for example, 1000 × 1 + 300 -
            // 20 = 1280.
            currentRaceLenght = LapLenght * currentLap +
                 waypoints[currentWaypoint].gameObject.GetComponent<AIWaypoint>().lenght -
                Vector3.Distance(this.transform.position, waypoints[currentWaypoint].transform.position);
        }
    }
    public void UpdatePlayerPosition()
    {
        // Shows a label such as "2.Name" above the rider.
        displayName.text = Order + "." + PlayerName;
    }

    protected bool ChangeAnimState(MotorAnimState state)
    {
        // Only sends the RPC when the local animation really changed, so repeated requests for the
        // same state cost no network traffic.
        bool IsChangedLocal = false;
        if (player_anim != null)
        {
            IsChangedLocal = player_anim.ChangeAnimState(state);
        }
        if (IsChangedLocal)
        {
            if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
            {
                this.photonView.RPC("CallChangeAnimState", PhotonTargets.Others, (int)state);
            }
        }

        return IsChangedLocal;

    }
    [PunRPC]
    public void CallChangeAnimState(int animstate)
    {
        // The owning copy already applied this state in ChangeAnimState, so only remote copies act
        // on the RPC.
        if (!photonView.isMine && player_anim != null)
        {
            MotorAnimState state = (MotorAnimState)animstate;
            player_anim.ChangeAnimState(state);
        }
    }

    protected MotorAnimState GetCurrentMotoAnimState()
    {
        if (player_anim != null)
        {
            return player_anim.GetCurrentMotoAnim();
        }
        // Falls back to drive_start when the rider has no animation controller.
        return MotorAnimState.drive_start;
    }
    /// <summary>
    /// play intro animation
    /// </summary>
    protected IEnumerator PlayerAnimStart()
    {
        if (LevelLoadManager.Instance.IsMultiplayer && !photonView.isMine)
        {
            yield return null;
        }
        // Intro timing is 1 s, then the starter sound and mount, 2 s more, then the running-engine
        // sound and engine start.
        yield return new WaitForSeconds(1); // Wait for a second
        motoEngine.PlayStartEngineSound();
        ChangeAnimState(MotorAnimState.mount_bike);
        yield return new WaitForSeconds(2); // Wait for two seconds
        motoEngine.PlayRodaEngineSound();
        ChangeAnimState(MotorAnimState.start_enigine);
    }

    /// <summary>
    /// active vs remote use this function
    /// </summary>
    public virtual void CallNitro()
    {
        Nitro();
        //active player photon call to other to do
        if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
        {
            this.photonView.RPC("Nitro", PhotonTargets.Others);
        }
    }
    [PunRPC]
    public virtual void Nitro()
    {
        // Ignores calls while nitro is already running, so one boost cannot be stacked on another.
        if (motoEngine.IsNitorActive == false)
        {
            motoEngine.nitroTotal-=1;
            // Spends one nitro item from the inventory, but SoomlaTakeItem only does so on the
            // owning or single-player copy.
            SoomlaTakeItem(SoomlaManager.VirtualG.NITRO, 1);
            currentTotalNitroTime = motoEngine.nitroTime;
            motoEngine.nitroParticle.SetActive(true);
            motoEngine.normalParticle.SetActive(false);
            motoEngine.IsNitorActive = true;
            StartCoroutine(DoNitro());
            ChangeAnimState(MotorAnimState.drive_nitro);
        }
    }
    /// <summary>
    /// Counts the boost down in whole seconds and updates the HUD each step; with nitroTime 3 the
    /// button shows 3, 2, 1 and then 0 after about three seconds. Afterwards it restores the normal
    /// engine, the camera and the particles.
    /// </summary>
    protected virtual IEnumerator DoNitro()
    {
        motoEngine.BuildEngineNitro();
        ActiveNitro(true);
        while (currentTotalNitroTime > 0)
        {
            UpdateNitroBtn((int)currentTotalNitroTime);
            yield return new WaitForSeconds(1f);
            currentTotalNitroTime--;
            UpdateNitroBtn((int)currentTotalNitroTime);
        }
        motoEngine.BuildEngineNormal();
        ActiveNitro(false);
        motoEngine.IsNitorActive = false;
        motoEngine.nitroParticle.SetActive(false);
        motoEngine.normalParticle.SetActive(true);
        UpdateNitroBtn(0);

        // Returns to drive_loop only if the rider is still in the nitro animation, so a hit or
        // crash that started during the boost is not overwritten.
        if (player_anim != null && GetCurrentMotoAnimState() == MotorAnimState.drive_nitro)
        {
            ChangeAnimState(MotorAnimState.drive_loop);
        }
    }
    protected void PlayAnimEnd()
    {
        if (!IsHasPlayAnimEnd)
        {
            StartCoroutine(AnimEnd());
            IsHasPlayAnimEnd = true;
        }
    }

    /// <summary>
    /// Loops until the coroutine is stopped, which Unity does when the object is destroyed or
    /// deactivated. Each pass picks one random trick sequence and then pauses 3 s.
    /// </summary>
    protected IEnumerator AnimEnd()
    {
        motoEngine.normalParticle.SetActive(false);
        motoEngine.nitroParticle.SetActive(false);
        int min = 1;
        int max = 4;
        if (motoEngine.motoModel == MotoModel.HONDA_CBR)
        {
            max = 5;
        }
        while (true)
        {
            // Unity's integer Random.Range excludes max: most models get 1 to 3, and the HONDA_CBR
            // also gets the case-4 sequence.
            int ram = Random.Range(min, max);
            switch (ram)
            {
                case 1:
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.whellie);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(6f);
                    ChangeAnimState(MotorAnimState.extra_stop);
                    motoEngine.PlayWheelieSound();
                    break;
                case 2:
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.r360driftcircle);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(8f);
                    ChangeAnimState(MotorAnimState.leave_bike);
                    yield return new WaitForSeconds(5f);
                    motoEngine.PlayStartEngineSound();
                    ChangeAnimState(MotorAnimState.mount_bike);
                    yield return new WaitForSeconds(4f);
                    motoEngine.PlayRodaEngineSound();
                    ChangeAnimState(MotorAnimState.start_enigine);
                    break;
                case 3:
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.extra_stop);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.r360driftcircle);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(8f);
                    ChangeAnimState(MotorAnimState.leave_bike);
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.mount_bike);
                    motoEngine.PlayStartEngineSound();
                    yield return new WaitForSeconds(4f);
                    ChangeAnimState(MotorAnimState.start_enigine);
                    motoEngine.PlayRodaEngineSound();
                    break;
                case 4:
                    ChangeAnimState(MotorAnimState.ride);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.drift);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.r180drift);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(4f);
                    ChangeAnimState(MotorAnimState.stoppie180);
                    motoEngine.PlayWheelieSound();
                    yield return new WaitForSeconds(5f);
                    ChangeAnimState(MotorAnimState.trick1);
                    motoEngine.PlayWheelieSound();
                    break;
                default:
                    break;
            }
            yield return new WaitForSeconds(3f);

        }
    }
    public void StartEngineEffect()
    {
        motoEngine.normalParticle.SetActive(true);
        motoEngine.nitroParticle.SetActive(false);
    }

    public void StopEngineEffect()
    {
        motoEngine.normalParticle.SetActive(false);
        motoEngine.nitroParticle.SetActive(false);
    }

    /// <summary>
    /// start race for local and multiplayer
    /// </summary>
    public void CallStartIntro()
    {
        StartIntro();
        if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
        {
            this.photonView.RPC("StartIntro", PhotonTargets.Others);
        }
    }
    [PunRPC]
    public void StartIntro()
    {
        int min = 1;
        int max = 4;
        // Here the HONDA_CBR gets max 4, so it picks 1 to 3, while every other model picks from
        // all eight intro animations (1 to 8).
        if (motoEngine.motoModel != MotoModel.HONDA_CBR)
        {
            max = 9;
        }
        int ram = Random.Range(min, max);
        Debug.Log(this.name + " StartIntro:" + ram);
        switch (ram)
        {
            case 1:
                ChangeAnimState(MotorAnimState.whellie);
                motoEngine.PlayWheelieSound();
                break;
            case 2:
                ChangeAnimState(MotorAnimState.extra_stop);
                motoEngine.PlayWheelieSound();
                break;
            case 3:
                ChangeAnimState(MotorAnimState.r360driftcircle);
                motoEngine.PlayWheelieSound();
                break;
            case 4:
                ChangeAnimState(MotorAnimState.ride);
                motoEngine.PlayWheelieSound();
                break;
            case 5:
                ChangeAnimState(MotorAnimState.drift);
                motoEngine.PlayWheelieSound();
                break;
            case 6:
                ChangeAnimState(MotorAnimState.r180drift);
                motoEngine.PlayWheelieSound();
                break;
            case 7:
                ChangeAnimState(MotorAnimState.stoppie180);
                motoEngine.PlayWheelieSound();
                break;
            case 8:
                ChangeAnimState(MotorAnimState.trick1);
                motoEngine.PlayWheelieSound();
                break;
            default:
                break;
        }
    }
    public void CallStartRace()
    {
        StartRace();
        if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
        {
            this.photonView.RPC("StartRace", PhotonTargets.Others);
        }
    }
    [PunRPC]
    public void StartRace()
    {
        // Copies the lap count, lap length and the RaceManager's own waypoint list reference.
        // StartTime is the base for TotalRaceTime in NextWaypoint.
        totalLaps = LevelLoadManager.Instance.Laps;
        waypoints = RaceManager.Instance.waypoints;
        raceStatus = RaceStatus.Racing;
        StartTime = Time.time;
        LapLenght = RaceManager.Instance.LapLenght;
    }

    protected void Attack(bool isLeft)
    {
        if (isLeft)
        {
            ChangeAnimState(MotorAnimState.drive_kick1);
        }
        else
        {
            ChangeAnimState(MotorAnimState.drive_kick2);
        }
    }
    protected void AttackSuccess(GameObject otherDriver)
    {
        // Only riders that have a BaseMotoController take damage; hitting anything else does not
        // start the celebration either.
        BaseMotoController fellMoto = otherDriver.GetComponent<BaseMotoController>();
        if (fellMoto != null)
        {
            fellMoto.CallUnderAttacked();
            CallAttackSuccessCelebration();
            if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
            {
                this.photonView.RPC("CallAttackSuccessCelebration", PhotonTargets.Others);
            }
        }
    }

    [PunRPC]
    public void CallAttackSuccessCelebration()
    {
        StartCoroutine(AttackSuccessCelebration());
    }
    /// <summary>
    /// After 2 s, switches to a celebration only if the rider is in the plain driving loop, then
    /// after 1 s goes back, but only if nothing has replaced the celebration meanwhile.
    /// </summary>
    IEnumerator AttackSuccessCelebration()
    {
        yield return new WaitForSeconds(2f);
        if (GetCurrentMotoAnimState() == MotorAnimState.drive_loop)
        {
            ChangeAnimState(MotorAnimState.drive_act_1);
        }
        yield return new WaitForSeconds(1f);
        if (GetCurrentMotoAnimState() == MotorAnimState.drive_act_1)
        {
            ChangeAnimState(MotorAnimState.drive_loop);
        }
    }
    [PunRPC]
    public void UnderAttacked()
    {
        if (!IsUnderAttacked)
        {
            StartCoroutine(IUnderAttacked());
        }
    }
    public void CallUnderAttacked()
    {
        if (LevelLoadManager.Instance.IsMultiplayer)
        {
            // PhotonTargets.All includes this client, so every copy, including this one, runs
            // UnderAttacked through the RPC.
            this.photonView.RPC("UnderAttacked", PhotonTargets.All);
        }
        else
        {
            UnderAttacked();
        }
    }
    /// <summary>
    /// Health drops and the hurt sound plays on every copy, but only the owner decides between a
    /// hit animation and a crash, because both paths broadcast themselves. With the default health
    /// of 1, a single hit leads straight to a crash. At health 0, the call does nothing.
    /// </summary>
    IEnumerator IUnderAttacked()
    {
        IsUnderAttacked = true;
        if (driverHeath > 0)
        {
            driverHeath -= 1;
            PlayAttackSound(GameConst.SOUNDATTACKTYPE.SOUND_HURT);
            yield return new WaitForSeconds(0.01f);
            if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
            {
                
                if (driverHeath > 0)
                {
                    ChangeAnimState(MotorAnimState.drive_hit1);
                }
                else
                {
                    CallDriverCrash();
                }
            }
        }
        IsUnderAttacked = false;
    }

    public void PlayAttackSound(GameConst.SOUNDATTACKTYPE kind)
    {
        switch (kind)
        {
            case GameConst.SOUNDATTACKTYPE.SOUND_HURT:
                // The exclusive upper bound gives grunt1 to grunt5.
                int hurt_sound = Random.Range(1, 6);
                if(GameHelper.Instance!=null)
                {
                    GameHelper.Instance.soundManager.Play3DSound("grunt" + hurt_sound, enmSoundType.SOUND, transform.position, 70, false);
                }
                
                break;
            case GameConst.SOUNDATTACKTYPE.SOUND_MISS:
                // 0 or 1, so each of the two miss sounds has an even chance.
                int sound_miss = Random.Range(0, 2);
                if(sound_miss==0)
                {
                    if (GameHelper.Instance != null)
                    {
                        GameHelper.Instance.soundManager.Play3DSound(GameConst.GameSound.punchmiss1.ToString(), enmSoundType.SOUND, transform.position, 70, false);
                    }
                    
                }
                else if(sound_miss==1)
                {
                    if (GameHelper.Instance != null)
                    {
                        GameHelper.Instance.soundManager.Play3DSound(GameConst.GameSound.punchmiss2.ToString(), enmSoundType.SOUND, transform.position, 70, false);
                    }
                    
                }
                break;
            case GameConst.SOUNDATTACKTYPE.SOUND_SUCCESS:
                // 0, 1 or 2, so each of the three hit sounds has a one-in-three chance.
                int sound_success = Random.Range(0, 3);
                if (sound_success == 0)
                {
                    if (GameHelper.Instance != null)
                    {
                        GameHelper.Instance.soundManager.Play3DSound(GameConst.GameSound.kick.ToString(), enmSoundType.SOUND, transform.position, 70, false);
                    }
                    
                }
                else if (sound_success == 1)
                {
                    if (GameHelper.Instance != null)
                    {
                        GameHelper.Instance.soundManager.Play3DSound(GameConst.GameSound.punchheavy.ToString(), enmSoundType.SOUND, transform.position, 70, false);
                    }
                    
                }
                else if(sound_success==2)
                {
                    if (GameHelper.Instance != null)
                    {
                        GameHelper.Instance.soundManager.Play3DSound(GameConst.GameSound.punchlight.ToString(), enmSoundType.SOUND, transform.position, 70, false);
                    }
                    
                }
                break;
            default:
                break;
        }
    }
    public void CallDriverCrash()
    {
        DriverCrash();
        if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
        {
            this.photonView.RPC("DriverCrash", PhotonTargets.Others);
        }
    }
    [PunRPC]
    void DriverCrash()
    {
        StartCoroutine(IDriverCrash());
    }
    [PunRPC]
    IEnumerator IDriverCrash()
    {
        motoEngine.normalParticle.SetActive(false);
        motoEngine.nitroParticle.SetActive(false);
        // startCrashX is not read again in this coroutine.
        float startCrashX = transform.position.x;
        ChangeAnimState(MotorAnimState.crash);
        float count = 0;
        float delta = 0;
        float nextfactor = 3;
        Vector3 startPos = transform.position;
        // Slides the bike 3 units along x toward the centre line x = 0: from x = 5 it moves to 2,
        // and from x = -5 to -2.
        if (transform.position.x < 0)
        {
            nextfactor = -nextfactor;
        }
        Vector3 nextPos = new Vector3(startPos.x - nextfactor, startPos.y, startPos.z);
        // Ten steps 0.1 s apart move the Lerp factor from 0.1 to 1, so the slide takes about a
        // second.
        while (count < 10)
        {            
            delta += .1f;
            transform.position = Vector3.Lerp(startPos, nextPos, delta);
            yield return new WaitForSeconds(0.1f);
            count++;
        }
        transform.eulerAngles = Vector3.zero;
        yield return new WaitForSeconds(2f);
        motoEngine.StopEngine();
        // Keeps calling StopEngine every 0.1 s until speed falls to 1 or below.
        while (motoEngine.speed > 1)
        {
            motoEngine.StopEngine();
            yield return new WaitForSeconds(0.1f);
        }
        // Stands up only if the crash animation is still playing, and the same check guards each
        // later state change.
        if (GetCurrentMotoAnimState() == MotorAnimState.crash)
        {
            ChangeAnimState(MotorAnimState.drive_crash_standup);
        }

        yield return new WaitForSeconds(15f);


        driverHeath = playerHeathDefault;
        if (GetCurrentMotoAnimState() == MotorAnimState.drive_crash_standup)
        {
            ChangeAnimState(MotorAnimState.drive_start);
        }
        motoEngine.normalParticle.SetActive(true);
        transform.eulerAngles = Vector3.zero;
        yield return new WaitForSeconds(2f);
        // A value from 0 to 14 gives each of the three recovery animations a one-in-three chance.
        int action = Random.Range(0, 15);
        if (action < 5)
        {
            ChangeAnimState(MotorAnimState.drive_act_1);
        }
        else if (action < 10)
        {
            ChangeAnimState(MotorAnimState.drive_act_2);
        }
        else
        {
            ChangeAnimState(MotorAnimState.whellie);
        }
        yield return new WaitForSeconds(3f);
        ChangeAnimState(MotorAnimState.drive_loop);
    }

    /// <summary>
    /// play engine sound
    /// </summary>
    public void PlayEngineSound()
    {
        motoEngine.PlayEngineLoopSound();
    }

    /// <summary>
    /// when in is stucked for a long time, 
    /// auto respawn randomly
    /// need to call update for check
    /// </summary>
    protected bool IsMotoStucked()
    {
        bool isStucked = false;
        // Moving faster than 3 resets both timers, so only a slow bike can count as stuck.
        if (motoEngine.speed > 3)
        {
            timeStucked = Time.time;
            timePressAccel = Time.time;
            isaccelUsed = false;
        }
        else if (isaccelUsed && ((Time.time - timeStucked) > aiRespawnController.timeTillRespawn))
        {
            timeStucked = Time.time;
            timePressAccel = Time.time;
            isaccelUsed = false;
            isStucked = true;
            Debug.Log(this.name + " Stuck at waypoint:" + currentWaypoint);
        }
        else if (accel > (MaxforwardAccel - 0.1f))
        {
            // The throttle must stay pressed for more than 0.5 s after it was last idle before it
            // counts as used.
            if ((Time.time - timePressAccel) > .5)
            {
                isaccelUsed = true;
            }
        }
        else if (accel < (MaxBackwardAccel + 0.1f))
        {
            if ((Time.time - timePressAccel) > .5)
            {
                isaccelUsed = true;
            }
        }
        else
        {
            // Releasing the throttle clears the flag and restarts the press timer.
            isaccelUsed = false;
            timePressAccel = Time.time;
        }
        if (isStucked)
        {
            Debug.Log(PlayerName + "IsWrongway");
        }
        return isStucked;
    }

    protected IEnumerator RespawnHandle()
    {
        if (LevelLoadManager.Instance.IsMultiplayer && !photonView.isMine)
        {
            yield return null;
        }
        aiRespawnController = GetComponent<AIRespawnController>();

        // Polls once a second until the race leaves Idle or Intro.
        while (raceStatus == RaceStatus.Idle || raceStatus == RaceStatus.Intro)

        {
            yield return new WaitForSeconds(1);
        }

        while (raceStatus == RaceStatus.Racing)
        {
            //out off road
            if (IsMotoOutOffRoad() || IsMotoStucked() || IsWrongway())
            {
                aiRespawnController.StartRespawn();
                // Refreshing lastTimeCorrectway stops IsWrongway from firing again for the next
                // timeWrongway seconds.
                lastTimeCorrectway = Time.time;
                if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
                {
                    this.photonView.RPC("CallRespawn", PhotonTargets.Others);
                }
            }
            else
            {
                // Saves the last position that passed all three checks.
                lastCorrectPos = transform.position;
            }
            yield return new WaitForSeconds(1);
        }
        yield return null;
    }
    [PunRPC]
    public void CallRespawn()
    {
        if (!photonView.isMine)
        {
            // The owning copy already respawned locally in RespawnHandle, so only remote copies
            // act on this RPC.
            aiRespawnController.StartRespawn();
            lastTimeCorrectway = Time.time;
        }
    }
    /// <summary>
    /// check position
    /// </summary>
    /// <returns></returns>
    protected bool IsMotoOutOffRoad()
    {
        bool IsOutOffRoad = false;
        // Needs a previous waypoint to form a road segment, so the first waypoint is never
        // checked.
        if (currentWaypoint > 0)
        {
            
            Vector3 point = waypoints[currentWaypoint].position;
            Vector3 pointPrevious = waypoints[currentWaypoint - 1].position;
            Vector3 playerPos = transform.position;
            // set same plane Y
            point.y = playerPos.y;
            pointPrevious.y = playerPos.y;

            Plane playerPlane = new Plane();
            Vector3 point12 = point - pointPrevious;
            Vector3 point13 = playerPos - pointPrevious;
            // Crossing the segment direction with up gives a horizontal normal, so the signed
            // plane distance is the rider's sideways offset from the line through the two
            // waypoints.
            Vector3 wallLeft = Vector3.Cross(point12, Vector3.up);
            playerPlane.SetNormalAndPosition(wallLeft, point);
            float distance = playerPlane.GetDistanceToPoint(playerPos);
            // is out off road distance  
            AIWaypoint playerwaypointData = waypoints[currentWaypoint].GetComponent<AIWaypoint>();
            // Off road past two thirds of the waypoint width, on either side.
            if (Mathf.Abs(distance) > playerwaypointData.wayWidth *2/3)
            {
                IsOutOffRoad = true;
            }
            else if (transform.position.y < -10)
            {
                IsOutOffRoad = true;
            }
            else
            {
                // is wrong direction
                float angle = Vector3.Angle(point12, point13);
                // An angle over 90 degrees means the rider is behind the previous waypoint
                // relative to the segment; it counts only when the rider is more than 50 units
                // from it.
                if (angle > 90 && Vector3.Distance(playerPos, pointPrevious) > 50)
                {
                    IsOutOffRoad = true;
                }
            }
        }
        
        return IsOutOffRoad;
    }

    private bool IsWrongway()
    {
        float lefttime = Time.time - lastTimeCorrectway;
        // Stays false until lastTimeCorrectway is first set; riding the right way keeps it fresh.
        if (lefttime > timeWrongway && lastTimeCorrectway > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// check crash tanker
    /// </summary>
    /// <param name="other"></param>
    private void OnCollisionEnter(Collision other)
    {
        //object on collision enter
        if (other.gameObject.layer == LayerMask.NameToLayer("Obstacle") && other.gameObject.name!="colliderleft" && other.gameObject.name != "colliderright")
        {
            // Only the owning or single-player copy reports the hit, because CallUnderAttacked
            // already reaches every copy; the two side colliders are left out.
            if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
            {
                CallUnderAttacked();
            }
        }
    }

    /// <summary>
    /// for blink player position
    /// </summary>
    /// <returns></returns>
    protected virtual IEnumerator LostWayFlashing()
    {
        yield return null;
    }
    /// <summary>
    /// finish race
    /// </summary>
    public void FinishRace()
    {
        // Runs only once per race, so later calls cannot move FinishTime or restart the end
        // animation.
        if (raceStatus != RaceStatus.Finished)
        {
            raceStatus = RaceStatus.Finished;
            if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
            {
                RaceManager.Instance.SetPhotonPlayerStatus(PlayerStatus.ENDRACE);
            }
            FinishTime = Time.time;
            PlayAnimEnd();
        }
    }
	/// <summary>
	/// rotate angle from <-180 -> 360
	/// </summary>
	/// <param name="angle"></param>
	/// <returns>-180 -> 180</returns>
	protected float rotateAngle(float angle)
    {
        // Wraps the angle once into -180..180: 270 becomes -90, and -200 becomes 160.
        float result = angle;
        if (result > 180)
        {
            result -= 360;
        }
        else if (result < -180)
        {
            result = 360 + result;
        }
        return result;
    }



    protected void ActiveNitro(bool IsActive)
    {
        // The camera effect belongs to the local player, so a remote rider's nitro leaves it
        // alone.
        if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
        {
            if (IsActive)
                IngameMenuManager.Instance.motorCamera.ActiveNitro();
            else
                IngameMenuManager.Instance.motorCamera.DeactiveNitro();
        }
    }
    protected void UpdateNitroBtn(int time)
    {
        if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
        {
            IngameMenuManager.Instance.hudMenu.UpdateNitroBtn(time, motoEngine.IsNitorActive);
        }
    }

    protected void SoomlaTakeItem(SoomlaManager.VirtualG good, int amount)
    {
        if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
        {
            SoomlaManager.Instance.TakeItem(good, amount);
        }
    }
    /// <summary>
    /// when laps 2- , change position
    /// </summary>
    protected virtual void ResetEnvironment()
    {
        // Moves the bike back along local z by one lap length; the owner then sends the result so
        // remote copies set the same position directly.
        if (!LevelLoadManager.Instance.IsMultiplayer || (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine))
        {
            Vector3 curLoc = this.transform.localPosition;
            this.transform.localPosition = curLoc - new Vector3(0, 0, LapLenght);
            if (LevelLoadManager.Instance.IsMultiplayer && photonView.isMine)
            {
                this.photonView.RPC("CallResetEnvironment", PhotonTargets.Others, transform.localPosition);
            }
        }
    }

    [PunRPC]
    public virtual void CallResetEnvironment(Vector3 pos)
    {
        if (!photonView.isMine)
        {
            this.transform.localPosition = pos;
        }
    }

    public void CallSyncRacePosition(float finishTime, float racelenght)
    {
        // Sends only to other clients and does not change the local FinishTime or race length.
        if (LevelLoadManager.Instance.IsMultiplayer)
        {
            this.photonView.RPC("SyncRacePosition", PhotonTargets.Others, finishTime, racelenght);
        }
    }
    [PunRPC]
    public void SyncRacePosition(float finishTime, float racelenght)
    {
        // Overwrites both values outright, with no check against the current ones.
        FinishTime = finishTime;
        currentRaceLenght = racelenght;
        Debug.Log(this.PlayerName + " SyncRacePosition:" + finishTime + "," + racelenght);
    }
}
