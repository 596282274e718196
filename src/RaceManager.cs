/*
 * Runs one race scene as a singleton. It builds the waypoints and start grid, spawns traffic, AI
 * riders and the local rider, then counts down and starts the race. Offline setup runs straight
 * through. Online setup publishes a status number in the local Photon player's custom properties
 * after each stage and waits until no other player reports a lower number; only the master client
 * spawns traffic and AI and stores its skybox index in room properties for the clients to read. A
 * once-a-second coroutine then ranks every rider until the race ends, and EndRace writes that
 * order into the result records, shows the result menu and pays out gold.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class RaceManager : Photon.PunBehaviour {
      [HideInInspector]
      public PlayerMotoController player;
      [HideInInspector]
      public List<AIMotorDriverController> AIMotoDrivers;

      /// <summary>
      /// Every rider in the race, refilled from the scene when the start sequence finishes and kept
      /// in race order by UpdateRacePosition. Entries for riders whose objects were destroyed are
      /// dropped by CleanUpListPlayer before each sort.
      /// </summary>
      private List<BaseMotoController> SortedMotoPlayers = new List<BaseMotoController>();

      [HideInInspector]
      public List<Transform> startPoints = new List<Transform>();
      [HideInInspector]
      public List<Transform> waypoints = new List<Transform>();

      /// <summary>
      /// Read from the distance stored on the last waypoint, so a 1000-unit track with 50-unit
      /// spacing gives 20 * 50 = 1000. TrafficCreater skips any car placed at or beyond this value.
      /// </summary>
      [HideInInspector]
      public float LapLenght;
      /// <summary>
      /// Spacing along z between generated waypoints, and the step between the distances they
      /// store.
      /// </summary>
      public float waypointDistance = 50;
      /// <summary>
      /// Recomputed on each pass of UpdateRacePosition; once true, that loop exits and EndRace
      /// starts.
      /// </summary>
      private bool isRacefinished = false;

      public GameObject startPointFolder;
      public GameObject waypointTemplate;
      public GameObject waypointFolder;

      public Material[] skybox;
      private TrackInfo currentTrack;

      public WorldColliderController worldCollider;
      public ParallaxManager parallaxManager;
      public TrafficCreater trafficCreater;
      public TrafficDestroyer trafficDestroyer;

      /// <summary>
      /// Custom property keys: PLAYERSTATUS on each Photon player holds a PlayerStatus number, and
      /// SKYBOXID on the room holds the master's skybox index.
      /// </summary>
      private string PLAYERSTATUS = "playerstatus";
      private string SKYBOXID = "skyboxid";


      #region Singleton
      private static RaceManager _instance = null;
      public static RaceManager Instance {
        get { return _instance; }
      }

      /// <summary>
      /// A second RaceManager destroys its whole GameObject, so the first one stays as Instance.
      /// </summary>
      void Awake() {
        if (_instance != null && _instance != this) {
          Destroy (this.gameObject);
          return;
        }

        RaceManager._instance = this;
      }
      #endregion //Singleton
      #region Setup
      void Start() {
        if (LevelLoadManager.Instance.IsMultiplayer) {
          StartCoroutine (MultiPlayerLateInit ());
        } else {
          StartCoroutine (LateInit ());
        }
      }
      /// <summary>
      /// The order matters here. The collider must report ready before it is sized. Waypoints must
      /// exist before LapLenght is read from the last one. LapLenght must be set before traffic is
      /// created, because TrafficCreater compares against it. Start points must be gathered before
      /// riders are placed on them.
      /// </summary>
      private IEnumerator LateInit() {
        IngameMenuManager.Instance.ShowLoadingProgressBar (true);
        currentTrack = LevelLoadManager.Instance.getCurrentTrack ();
        // Polls every 0.01 s until the collider is assigned and reports it is initialized.
        while (worldCollider == null || !worldCollider.IsInitialized) {
          yield return new WaitForSeconds (0.01f);
        }
        IngameMenuManager.Instance.UpdateProgressBar (0.1f);
        worldCollider.SetColliderSize (currentTrack.Length);
        WaypointSetup ();
        StartPointSetup ();
        IngameMenuManager.Instance.UpdateProgressBar (0.2f);
        LapLenght = waypoints [waypoints.Count - 1].GetComponent<AIWaypoint> ().lenght;
        CreateTraffic (currentTrack.Length);
        IngameMenuManager.Instance.UpdateProgressBar (0.3f);
        CreateAIDriver ();
        IngameMenuManager.Instance.UpdateProgressBar (0.4f);
        CreatePlayerDriver ();
        IngameMenuManager.Instance.UpdateProgressBar (0.5f);
        // Random.Range with int bounds excludes the upper bound, so any index from 0 to
        // skybox.Length - 1 can be picked.
        RenderSettings.skybox = skybox [Random.Range (0, skybox.Length)];

        // These three one-second waits only advance the progress bar before the start sequence.
        yield return new WaitForSeconds (1);
        IngameMenuManager.Instance.UpdateProgressBar (0.7f);
        yield return new WaitForSeconds (1);
        IngameMenuManager.Instance.UpdateProgressBar (0.9f);
        yield return new WaitForSeconds (1);
        IngameMenuManager.Instance.UpdateProgressBar (1f);
        IngameMenuManager.Instance.ShowLoadingProgressBar (false);        
        StartRace ();
      }
      #endregion //Setup

      #region Multiplayer Init
      /// <summary>
      /// Online setup is a chain of barriers: after each stage the local status is published, then
      /// the coroutine polls once a second until no other player is behind. Every client rolls a
      /// skybox index, but only the master's is written to the room, and clients replace their own
      /// with it later.
      /// </summary>
      private IEnumerator MultiPlayerLateInit() {
        IngameMenuManager.Instance.ShowLoadingProgressBar (true);
        int skyboxID = Random.Range (0, skybox.Length);
        SetPhotonPlayerStatus (PlayerStatus.SCENELOAD);
        while (!IsOtherPlayerSameState (PlayerStatus.SCENELOAD)) {
          yield return new WaitForSeconds (1);
        }

        IngameMenuManager.Instance.UpdateProgressBar (0.2f);
        currentTrack = LevelLoadManager.Instance.getCurrentTrack ();
        while (worldCollider == null ||!worldCollider.IsInitialized) {
          yield return new WaitForSeconds (0.01f);
        }

        IngameMenuManager.Instance.UpdateProgressBar (0.3f);
        worldCollider.SetColliderSize (currentTrack.Length);
        WaypointSetup ();
        StartPointSetup ();
        SetPhotonPlayerStatus (PlayerStatus.SCENESETUP);
        while (!IsOtherPlayerSameState (PlayerStatus.SCENESETUP)) {
          yield return new WaitForSeconds (1);
        }

        IngameMenuManager.Instance.UpdateProgressBar (0.5f);
        LapLenght = waypoints [waypoints.Count - 1].GetComponent<AIWaypoint> ().lenght;
        // Only the master spawns traffic and AI riders through PhotonNetwork.Instantiate, and it
        // writes the skybox index before it publishes CREATEPLAYER.
        if (PhotonNetwork.isMasterClient) {
          SetSkyboxID (skyboxID);
          CreateTraffic (currentTrack.Length);
          CreateNetworkAIDriver ();
        }

        // Every client spawns its own rider; the CREATEPLAYER barrier that follows waits for the
        // other clients to have done the same.
        CreateNetworkPlayerDriver ();
        SetPhotonPlayerStatus (PlayerStatus.CREATEPLAYER);
        while (!IsOtherPlayerSameState (PlayerStatus.CREATEPLAYER)) {
          yield return new WaitForSeconds (1);
        }

        IngameMenuManager.Instance.UpdateProgressBar (0.7f);
        yield return new WaitForSeconds (1);
        IngameMenuManager.Instance.UpdateProgressBar (0.8f);
        yield return new WaitForSeconds (1);
        SetPhotonPlayerStatus (PlayerStatus.STARTRACE);
        //Client get skyboxid in properties
        if (!PhotonNetwork.isMasterClient) {
          // Clients read the index only after the CREATEPLAYER barrier, which the master reaches
          // only after calling SetSkyboxID.
          skyboxID = GetSkyboxID ();
          Debug.Log ("GetSkyboxID:" + skyboxID);
        }
        RenderSettings.skybox = skybox [skyboxID];

        while (!IsOtherPlayerSameState (PlayerStatus.STARTRACE)) {
          yield return new WaitForSeconds (1);
        }

        IngameMenuManager.Instance.UpdateProgressBar (0.9f);
        yield return new WaitForSeconds (1);
        IngameMenuManager.Instance.ShowLoadingProgressBar (false);
        StartRace ();
      }
    #endregion //Multiplayer Init


    #region TrafficSetup
        /// <summary>
        /// Places one traffic group every 100 units from z = 300. A 1000-unit track gives 1000 /
        /// 100 - 2 = 8 groups, at z = 300 through 1000. Random.Range(1, 2) always yields 1 car per
        /// group offline; online, Random.Range(1, 3) yields 1 or 2 cars.
        /// </summary>
        private void CreateTraffic(float lenght) {
          trafficDestroyer.MapLenght = lenght;
          int count = (int)(lenght / 100);
          count -= 2;
          int rangeMax = 2;
          if (LevelLoadManager.Instance.IsMultiplayer) {
            rangeMax = 3;
          }
          for (int i = 0; i < count; i ++) {
            int type = Random.Range (1, rangeMax);
            trafficCreater.CreateTraffic (300 + 100 * i, type);
          }
        }
    #endregion //TrafficSetup

    #region WayPointSetup
        //setup waypoint follow distance
        protected void WaypointSetup() {
            if (waypoints != null) {
                waypoints.Clear();
            }
            // Waypoints run in a straight line along +z from (0, 20, 100). For a 1000-unit track
            // with 50-unit spacing, (int)(1000 / 50 + 1) = 21 waypoints sit at z = 100 through
            // 1100. Each one stores its index and its distance i * 50 from the first.
            Vector3 startPoint = new Vector3(0, 20, 100);
            Vector3 direction = new Vector3(0, 0, waypointDistance);
            Vector3 expectedPos = startPoint;
            int waypointCount = (int)((currentTrack.Length / waypointDistance) + 1);

            for (int i = 0; i < waypointCount; i ++) {
                GameObject newWaypoint = Instantiate(waypointTemplate, expectedPos, Quaternion.identity);
                waypoints.Add(newWaypoint.transform);
                expectedPos += direction;
                AIWaypoint aIWaypoint = newWaypoint.GetComponent<AIWaypoint>();
                aIWaypoint.lenght = i * waypointDistance;
                newWaypoint.transform.SetParent(waypointFolder.transform);
              aIWaypoint.waypointID = i;
            }
        }

        /// <summary>
        /// Gathers the transform of every HidenStartPoint under startPointFolder, in
        /// GetComponentsInChildren order. Network AI riders take their slots from this list by
        /// index.
        /// </summary>
        protected void StartPointSetup() {
            if (startPoints != null && startPoints.Count > 0) {
                startPoints.Clear();
            }
          HidenStartPoint[] pointFolders = startPointFolder.GetComponentsInChildren<HidenStartPoint> ();
          foreach (HidenStartPoint point in pointFolders) {
            startPoints.Add (point.gameObject.transform);
          }
        }
    #endregion //WayPointSetup

      /// <summary>
      /// Once a second, this loop drops destroyed riders, ranks the rest and numbers them from 1.
      /// It then sends the top three names and the local rider's line to the HUD. It also publishes
      /// ENDRACE while the local rider is finished.
      /// </summary>
      private IEnumerator UpdateRacePosition() {
        while (!isRacefinished) {
          CleanUpListPlayer();
          // A lower FinishTime ranks first, and ties are broken by the greater currentRaceLenght.
          SortedMotoPlayers = SortedMotoPlayers.OrderBy(x => x.FinishTime).ThenByDescending(y => y.currentRaceLenght).ToList();
          // The flag is recomputed for each rider, but its value depends only on the local rider
          // (offline) or on the local rider plus the other players' ENDRACE status (online), so
          // the last pass decides. With no riders it stays true and the loop ends after this pass.
          isRacefinished = true;
          for (int i = 0; i < SortedMotoPlayers.Count; i ++) {
            BaseMotoController moto = SortedMotoPlayers[i];
            moto.Order = i+1 ;
            moto.UpdatePlayerPosition();
            if (LevelLoadManager.Instance.IsMultiplayer) {
              isRacefinished = IsAllPlayerFinished ();
            }
            else {
              isRacefinished = IsPlayerFinished ();
            }
          }
          string P1st = string.Empty;
          string P2st = string.Empty;
          string P3st = string.Empty;
          if (SortedMotoPlayers.Count > 0){
            P1st = "1. " + SortedMotoPlayers [0].PlayerName;
          }
          if (SortedMotoPlayers.Count > 1){
            P2st = "2. " + SortedMotoPlayers [1].PlayerName;
          }
          if (SortedMotoPlayers.Count > 2){
            P3st = "3. " + SortedMotoPlayers [2].PlayerName;
          }
          // The last argument tells the HUD that the local rider is outside the top three shown
          // above.
          IngameMenuManager.Instance.hudMenu.UpdateRacingResult (P1st, P2st, P3st,
            player.Order + ". You", player.Order > 3);

          if (IsPlayerFinished ()) {
            // Publishing ENDRACE once the local rider has finished is what lets other clients'
            // IsAllPlayerFinished pass.
            SetPhotonPlayerStatus (PlayerStatus.ENDRACE);
          }
          yield return new WaitForSeconds (1f);
        }

        StartCoroutine(EndRace());
      }

      private bool IsPlayerFinished(){
        return player.raceStatus == RaceStatus.Finished;
      }

      private bool IsAllPlayerFinished() {
        // Online the race ends once the local player and every other player have finished.
        if (PhotonNetwork.otherPlayers !=null && PhotonNetwork.otherPlayers.Length > 0){
          return IsPlayerFinished () && IsOtherPlayerSameState (PlayerStatus.ENDRACE);
        }
        // With no other players in the room, only the local rider counts.
        return IsPlayerFinished ();
      }

      /// <summary>
      /// Start sequence: intro, a 3 s wait, the HUD countdown, another 3 s, engine sound and
      /// effects, then the race-start call on each rider. The rider list is then rebuilt from every
      /// BaseMotoController in the scene, including riders spawned by other clients, and ranking
      /// begins.
      /// </summary>
      public IEnumerator StartRace(List<Transform> waypoints){
        // && binds tighter than ||, so this reads "offline, or online on the master client". Those
        // are the only cases where this client filled AIMotoDrivers.
        if (LevelLoadManager.Instance.IsMultiplayer && PhotonNetwork.isMasterClient || !LevelLoadManager.Instance.IsMultiplayer) {
          foreach (AIMotorDriverController driver in AIMotoDrivers) {
            driver.CallStartIntro ();
          }
        }
        player.CallStartIntro ();
        if (SortedMotoPlayers.Count > 0) {
          SortedMotoPlayers.Clear ();
        }
        yield return new WaitForSeconds (3);
        IngameMenuManager.Instance.hudMenu.CountDown ();
        yield return new WaitForSeconds (3);
        if (LevelLoadManager.Instance.IsMultiplayer && PhotonNetwork.isMasterClient || !LevelLoadManager.Instance.IsMultiplayer) {
          foreach (AIMotorDriverController driver in AIMotoDrivers) {
            driver.PlayEngineSound ();
            driver.StartEngineEffect ();
          }
        }
        player.PlayEngineSound ();
        player.StartEngineEffect ();

        if (LevelLoadManager.Instance.IsMultiplayer && PhotonNetwork.isMasterClient || !LevelLoadManager.Instance.IsMultiplayer) {
          foreach (AIMotorDriverController driver in AIMotoDrivers) {
            driver.CallStartRace ();
          }
        }
        player.CallStartRace ();
        BaseMotoController[] listBasemotoController = FindObjectsOfType<BaseMotoController> ();
        if (listBasemotoController != null && listBasemotoController.Length > 0) {
          SortedMotoPlayers = listBasemotoController.ToList ();
          CleanUpListPlayer ();
        }
        StartCoroutine (UpdateRacePosition ());
      }

      /// <summary>
      /// Marks every tracked rider finished and waits 5 s. The master then pushes each rider's
      /// final values, and after a further 10 s the results are filled position by position.
      /// Finally it shows the result menu, saves progress and shows a full-screen ad.
      /// </summary>
      public IEnumerator EndRace() {
        Debug.Log("END RACE");
        for (int i = 0; i < SortedMotoPlayers.Count; i++) {
          SortedMotoPlayers[i].raceStatus = RaceStatus.Finished;
          Debug.Log(SortedMotoPlayers[i].PlayerName + " Finished At:" + i);
        }
        yield return new WaitForSeconds(5);
        SyncRaceResult ();
        yield return new WaitForSeconds(10);
        StopAllCoroutines ();
        if (LevelLoadManager.Instance.IsMultiplayer) {
          if (!PhotonNetwork.isMasterClient) {
            // Clients resort using the FinishTime and distance values just received from the
            // master, and number the riders again in that order.
            SortedMotoPlayers = SortedMotoPlayers.OrderBy (x => x.FinishTime).ThenByDescending (y => y.currentRaceLenght).ToList ();
            for (int i = 0; i < SortedMotoPlayers.Count; i++) {
              SortedMotoPlayers [i].Order = i + 1;
            }
          }
        }
        if (SortedMotoPlayers != null) {
          // Result slot i receives the rider at sorted index i, so the result array must hold at
          // least as many entries as there are riders.
          for (int i = 0; i < SortedMotoPlayers.Count; i++) {
            // A single race fills its own track's results and pays from that track's reward table,
            // or online through MultiplayerGetReward. Every championship track, the last one
            // included, fills GetRaceResult() entries and pays from the championship reward table.
            if (LevelLoadManager.Instance.raceMode == RaceMode.SingleRace) {
              RaceResult raceresult = LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.raceResults [i];
              raceresult.PlayerName = SortedMotoPlayers [i].PlayerName;
              raceresult.PlayerBike = SortedMotoPlayers [i].motoEngine.motoModel.ToString ();
              raceresult.RacePosition = SortedMotoPlayers [i].Order;
              if (LevelLoadManager.Instance.IsMultiplayer) {
                // RacePosition is 1-based, so first place reads reward entry 0.
                raceresult.gold = MultiplayerGetReward (raceresult.RacePosition-1);
              } else {
                raceresult.gold = LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.getRewards (raceresult.RacePosition - 1);
                LevelLoadManager.Instance.singleRace.currentSingleRaceData.IsFinished = true;
              }
              SortedMotoPlayers [i].gold = raceresult.gold;
              raceresult.RaceTime = (int)SortedMotoPlayers [i].TotalRaceTime;
              //Add gold to player account
              if (SortedMotoPlayers [i].PlayerName == APIConsts.userName && player.gold > 0) {
                SoomlaManager.Instance.GiveItem (player.gold);
              }
            } else if (LevelLoadManager.Instance.raceMode == RaceMode.ChampionShip && LevelLoadManager.Instance.championShip.currentTrack == LevelLoadManager.Instance.championShip.championShipData.Tracks.Length - 1) {
              RaceResult raceresult = LevelLoadManager.Instance.championShip.GetRaceResult () [i];
              raceresult.PlayerName = SortedMotoPlayers [i].PlayerName;
              raceresult.PlayerBike = SortedMotoPlayers [i].motoEngine.motoModel.ToString ();
              raceresult.RacePosition = SortedMotoPlayers [i].Order;
              raceresult.gold = LevelLoadManager.Instance.championShip.getReward (raceresult.RacePosition - 1);
              SortedMotoPlayers [i].gold = raceresult.gold;
              raceresult.RaceTime = (int)SortedMotoPlayers [i].TotalRaceTime;
            } else {
              RaceResult raceresult = LevelLoadManager.Instance.championShip.GetRaceResult () [i];
              raceresult.PlayerName = SortedMotoPlayers [i].PlayerName;
              raceresult.PlayerBike = SortedMotoPlayers [i].motoEngine.motoModel.ToString ();
              raceresult.RacePosition = SortedMotoPlayers [i].Order;
              raceresult.gold = LevelLoadManager.Instance.championShip.getReward (raceresult.RacePosition - 1);
              SortedMotoPlayers [i].gold = raceresult.gold;
              raceresult.RaceTime = (int)SortedMotoPlayers [i].TotalRaceTime;
            }
          }
        }

        IngameMenuManager.Instance.raceResultMenu.UpdateScore();
        IngameMenuManager.Instance.ShowRaceResultMenu();

        if (LevelLoadManager.Instance.raceMode == RaceMode.ChampionShip) {
          LevelLoadManager.Instance.championShip.EndTrack ();
        }
        // Player prefs are saved only offline.
        if (LevelLoadManager.Instance.IsMultiplayer == false) {
          LevelLoadManager.Instance.playerData.SavePlayerPrefs ();
        }

        //Save the player's race to server
        if (player.gold > 0 && player.Order <= 3) {
          // Score grows by the gold won and becomes the new highScore before it is sent to the
          // server. This runs only for a top-three finish that earned gold.
          APIConsts.Score += player.gold;
          APIConsts.highScore = APIConsts.Score;
          Debug.Log(" User High Score:" + APIConsts.Score);
          GameHelper.Instance.AltaRix.UpdateHighScoreInServer();
          APIConsts.IsAbleToShowRateUs = APIConsts.TRUE;
        }
        GameHelper.Instance.AdManager.ShowFullScreen();
      }

      /// <summary>
      /// Offline AI riders are built by motoManager from the gathered start points; the returned
      /// list replaces any earlier one.
      /// </summary>
      public void CreateAIDriver() {
        AIMotoDrivers = LevelLoadManager.Instance.motoManager.CreateAIDriver(startPoints);
      }

      /// <summary>
      /// The HUD and the race camera both follow the rider stored here.
      /// </summary>
      public void CreatePlayerDriver() {
        player = LevelLoadManager.Instance.motoManager.CreatePlayerDriver(startPoints);
        IngameMenuManager.Instance.hudMenu.playerMotoController = player;
        IngameMenuManager.Instance.motorCamera.playerMotoController = player;
      }

      public void StartRace() {
        StartCoroutine(StartRace(waypoints));
      }

      #region Multiplayer
      public void CreateNetworkAIDriver() {
        AIMotoDrivers = CreateNetworkAIDriver (startPoints);
      }

      /// <summary>
      /// Spawns the local rider through Photon at the origin, from the prefab named after the
      /// selected bike's model. It then passes the Photon player name to the rider with
      /// CallUpdatePlayerInfo.
      /// </summary>
      public void CreateNetworkPlayerDriver() {
        BikeInfo motoInfo = LevelLoadManager.Instance.playerData.bikeInfos[LevelLoadManager.Instance.playerMotoSelectedIndex];
        GameObject newPlayer = PhotonNetwork.Instantiate (motoInfo.Model.ToString (), Vector3.zero, Quaternion.identity, 0);
        player = newPlayer.GetComponent<PlayerMotoController> ();
        player.CallUpdatePlayerInfo (PhotonNetwork.player.name);
        IngameMenuManager.Instance.hudMenu.playerMotoController = player;
        IngameMenuManager.Instance.motorCamera.playerMotoController = player;
      }

      /// <summary>
      /// Human riders hold the first start points. With 2 players in the room and 4 AI riders, the
      /// AI use slots 2 to 5, so at least 6 start points are needed; otherwise no AI rider is
      /// created and an empty list is returned.
      /// </summary>
      public List<AIMotorDriverController> CreateNetworkAIDriver(List<Transform> startPoints) { 
        List<AIMotorDriverController> aIDrivers = new List<AIMotorDriverController> ();
        int startIndex = PhotonNetwork.room.playerCount;
        Resources.UnloadUnusedAssets ();
        int driverNumber = LevelLoadManager.Instance.AIDriverNo;
 
        // The AI slots after the human ones must all fit on the grid.
        if (startIndex + driverNumber > startPoints.Count) {
            Debug.Log ("Not enough start point for AI driver");
        } else {
            // Every AI rider faces from the first start point toward the second.
            Quaternion rotation = Quaternion.LookRotation(startPoints[1].position - startPoints[0].position);
            for (int i = 0; i < driverNumber; i++) {
              // Picks one of the MotoModel values before Count; the prefab name must match the enum
              // name for PhotonNetwork.Instantiate.
              int motoIndex = Random.Range (0, (int)MotoModel.Count);
              MotoModel model = (MotoModel)motoIndex;
              GameObject newAIDriver = PhotonNetwork.Instantiate (model.ToString (), startPoints[startIndex + i].transform.position, rotation, 0);
              if (newAIDriver != null) {
                AIMotorDriverController aiDriver = newAIDriver.GetComponent<AIMotorDriverController> ();
                aiDriver.CallChangeMotoSkin ();
                // Names are taken from aiDriverNames by loop index, so that list needs at least
                // AIDriverNo entries.
                aiDriver.CallChangeMotoInfo (LevelLoadManager.Instance.motoManager.aiDriverNames [i]);
                aIDrivers.Add (aiDriver);
              }
            }
        }
        return aIDrivers;
      }

      /// <summary>
      /// Removes the last listed rider whose PhotonView no longer has an owner. When none match,
      /// Remove(null) takes out the first null entry, if there is one.
      /// </summary>
      public override void OnPhotonPlayerDisconnected(PhotonPlayer disconnectedPlayer) {
        Debug.Log(disconnectedPlayer.name + " disconnected...");
        BaseMotoController playerRemove = null;
        foreach (BaseMotoController motoPlayer in SortedMotoPlayers) {
          if (motoPlayer.photonView.owner == null) {
            playerRemove = motoPlayer;
          }
        }
        SortedMotoPlayers.Remove (playerRemove);
      }
      #endregion //Multiplayer

      #region Utilities
      /// <summary>
      /// Unity's == null is also true for destroyed objects, so this drops riders whose objects are
      /// gone. The HUD is then given the remaining count.
      /// </summary>
      private void CleanUpListPlayer() {
        SortedMotoPlayers.RemoveAll (item => item == null);
        IngameMenuManager.Instance.hudMenu.totalPlayers = SortedMotoPlayers.Count;
      }

      /// <summary>
      /// Writes each rider's index with its name and position, or NULL, into the HUD's second
      /// message text.
      /// </summary>
      private void PrintMotoList() {
        string temp = string.Empty;
        for (int i = 0; i < SortedMotoPlayers.Count; i ++) {
          BaseMotoController playerNull = SortedMotoPlayers [i];
          if (playerNull == null) {
            temp += "\n" + i + " NULL";
          } else {
            temp += "\n" + i + ":" + playerNull.PlayerName + " Pos:" + playerNull.transform.position;
          }
        }
        IngameMenuManager.Instance.hudMenu.message2.text = temp;
      }

      /// <summary>
      /// Returns true when no other player has a lower status, and at once when there are no other
      /// players. Statuses are compared as integers, so PlayerStatus values must be declared in
      /// stage order. The HUD message shows the last status read.
      /// </summary>
      private bool IsOtherPlayerSameState(PlayerStatus status) {
          if (PhotonNetwork.otherPlayers != null && PhotonNetwork.otherPlayers.Length > 0){
            foreach (PhotonPlayer otherPlayer in PhotonNetwork.otherPlayers) {
              // A player who has published no status yet has not reached any stage.
              int otherStatus = otherPlayer.customProperties.ContainsKey (PLAYERSTATUS) ? (int)otherPlayer.customProperties [PLAYERSTATUS] : (int)PlayerStatus.NONE;
              IngameMenuManager.Instance.hudMenu.message.text = "Orther Status:" + otherStatus;
              if (otherStatus < (int)status) {
                return false;
              }
            }
          }
        return true;
      }

      /// <summary>
      /// Stores the status in the local player's custom properties, where other clients read it
      /// through IsOtherPlayerSameState.
      /// </summary>
      public void SetPhotonPlayerStatus(PlayerStatus status) {
        ExitGames.Client.Photon.Hashtable properties = PhotonNetwork.player.customProperties;
        properties [PLAYERSTATUS] = (int)status;
        PhotonNetwork.player.SetCustomProperties (properties);
      }

      /// <summary>
      /// Shifts the position by room size before reading the first single race's reward table.
      /// First place (pos 0) reads entry 2 in a 2- or 3-player room and entry 1 in a 4-player room.
      /// Rooms under 2 add 3, and rooms of 5 or more read pos unchanged.
      /// </summary>
      private int MultiplayerGetReward(int pos) {
        int maxPlayer = PhotonNetwork.room.maxPlayers;
        if (maxPlayer < 2) {
          pos += 3;
        } else if (maxPlayer < 4) {
          pos += 2;
        } else if (maxPlayer < 5) {
          pos += 1;
        }
        return LevelLoadManager.Instance.playerData.SingleRaceData [0].trackInfo.getRewards (pos);
      }

      /// <summary>
      /// Only the master sends each rider's FinishTime and distance through CallSyncRacePosition;
      /// EndRace on clients then re-sorts with those values.
      /// </summary>
      public void SyncRaceResult() {
        if (LevelLoadManager.Instance.IsMultiplayer && PhotonNetwork.isMasterClient) {
          for (int i = 0; i < SortedMotoPlayers.Count; i++) {
            BaseMotoController player = SortedMotoPlayers [i];
            player.CallSyncRacePosition (player.FinishTime, player.currentRaceLenght);
          }
        }
      }

      /// <summary>
      /// Online, returns the first rider in sorted order whose exact type is PlayerMotoController.
      /// Offline, or when none is found, it returns the local rider.
      /// </summary>
      public BaseMotoController Get1stPlayer() {
        if (LevelLoadManager.Instance.IsMultiplayer) {
          for (int i = 0; i < SortedMotoPlayers.Count; i ++) {
            if (SortedMotoPlayers[i].GetType() == typeof(PlayerMotoController)) {
              return SortedMotoPlayers[i];
            }
          }
        }
        return player;
      }
      #endregion //Utilities

      #region Multiplayer Skybox ID
      //MasterClient will not receive his own request
      public void SetSkyboxID(int id) {
          ExitGames.Client.Photon.Hashtable properties = PhotonNetwork.room.customProperties;
          properties [SKYBOXID] = id;
          PhotonNetwork.room.SetCustomProperties (properties);
      }

        /// <summary>
        /// The key must already be in the room properties, since the stored value is cast straight
        /// to int.
        /// </summary>
        public int GetSkyboxID() {
          return (int) PhotonNetwork.room.customProperties [SKYBOXID];
        }
  #endregion //Multiplayer Skybox ID
  }
