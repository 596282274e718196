/*
 * Runs the multiplayer waiting room. BuildDataView reads the Photon room's map index and size,
 * sets up LevelLoadManager for a networked single race, and creates one player slot per seat. A
 * coroutine started in Start refreshes the slots once per second while IsViewing is true.
 * IsViewing is set at the end of BuildDataView and cleared when the player confirms leaving. Only
 * the master client gets the start button, and starting fills any empty seats with AI drivers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class MenuWaitingRoomController : BaseMenuController
{
    //======================
    public Image trackImage;
    public Text trackName;
    public Text laps;
    public Text location;
    public Text lenght;
    public Button btnStartRace;
    public GameObject opponentsObj;
    public GameObject opponentTemplate;
    public RoomOpponentController[] opponent;
    public GameObject confirmPanel;

    private Room currentRoom;
    public Sprite[] opponentSprites;
    /// <summary>
    /// Turned on by BuildDataView and off by OnConfirmPanelOK, so the poll loop only redraws while
    /// the room is on screen.
    /// </summary>
    private bool IsViewing;
    // Use this for initialization
    void Start()
    {
        base.Initialize();
        confirmPanel.SetActive(false);
        StartCoroutine(UpdateData());
    }

    IEnumerator UpdateData()
    {
        // This loop never exits; it only skips the refresh while no room is set or the view is
        // inactive.
        while (true)
        {
            if (currentRoom != null && IsViewing)
            {
                RefreshOpponentList();
            }
            yield return new WaitForSeconds(1f);
        }
    }

    public void BuildDataView()
    {
        // The room's locationIndex custom property is cast to int and used as the index into
        // SingleRaceData.
        LevelLoadManager.Instance.MapIndex = (int)PhotonNetwork.room.customProperties["locationIndex"];
        LevelLoadManager.Instance.singleRace.currentSingleRaceData = LevelLoadManager.Instance.playerData.SingleRaceData[LevelLoadManager.Instance.MapIndex];
        LevelLoadManager.Instance.Laps = LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Laps;
        // Opponent count is the room capacity minus the local player; for example, a 6-player room
        // gives 5.
        LevelLoadManager.Instance.singleRace.currentSingleRaceData.trackInfo.Opponent = PhotonNetwork.room.maxPlayers - 1;
        LevelLoadManager.Instance.raceMode = RaceMode.SingleRace;
        LevelLoadManager.Instance.IsMultiplayer = true;
        //get current single race data by room map 
        SingleRace race = LevelLoadManager.Instance.singleRace.currentSingleRaceData;
        //Map image
        Sprite image = Resources.Load<Sprite>("sprite/maps/" + race.trackInfo.TrackIcon);
        trackImage.sprite = image;
        //Text name
        trackName.text = race.trackInfo.TrackName;
        //track info
        laps.text = "Laps: " + race.trackInfo.Laps;
        lenght.text = "Lenght: " + race.trackInfo.Length + "m";
        location.text = "Location: " + race.trackInfo.location;
        //Opponent
        currentRoom = PhotonNetwork.room;
        if (currentRoom != null)
        {
            ClearOpponents();
            // One slot per seat in the room. If no room is set, the existing array is reused for
            // the loop below.
            opponent = new RoomOpponentController[currentRoom.maxPlayers];
        }
        // builder
        for (int i = 0; i < opponent.Length; i++)
        {
            GameObject opGUI = Instantiate(opponentTemplate, Vector3.zero, Quaternion.identity);
            RoomOpponentController oController = opGUI.GetComponent<RoomOpponentController>();
            opponent[i] = oController;
            opGUI.transform.SetParent(opponentsObj.transform);
            opGUI.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        // The start button is shown only to the master client.
        if (PhotonNetwork.isMasterClient)
        {
            btnStartRace.gameObject.SetActive(true);
        }
        else
        {
            btnStartRace.gameObject.SetActive(false);
        }
        IsViewing = true;
    }

    public void OnBackClick()
    {
        confirmPanel.SetActive(true);
    }

    public void OnConfirmPanelOK()
    {
        Utils.PlaySound(GameConst.GameSound.sfx_button_back);
        IsViewing = false;
        // Slots are destroyed and the poll is stopped before the room is left and the menu goes
        // back.
        ClearOpponents();
        confirmPanel.SetActive(false);
        LevelLoadManager.Instance.networkManager.LeaveRoom();
        GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE, false);
    }

    public void OnConfirmPanelCancel()
    {
        confirmPanel.SetActive(false);
    }

    public void OnStartRaceClick()
    {
        // AI drivers fill the empty seats: a 6-player room holding 4 players gets 2.
        LevelLoadManager.Instance.AIDriverNo = PhotonNetwork.room.maxPlayers - PhotonNetwork.room.playerCount;
        LevelLoadManager.Instance.networkManager.CallStartRace();
    }

    public override void HandleBackey()
    {
        base.HandleBackey();
        confirmPanel.SetActive(true);
    }

    void ClearOpponents()
    {
        if (opponent != null)
        {
            foreach (RoomOpponentController item in opponent)
            {
                if (item != null)
                {
                    Destroy(item.gameObject);
                }
            }
            // The array is nulled after its objects are destroyed, so a second call does nothing.
            opponent = null;
        }
    }

    public void RefreshOpponentList()
    {
        if (currentRoom != null)
        {
            // Slot 0 always shows the local player and slot x shows otherPlayers[x-1]. In a 4-seat
            // room with 2 players, slots 0 and 1 get names and sprite 0, while slots 2 and 3 are
            // blank with sprite 1.
            for (int x = 0; x < currentRoom.playerCount; x++)
            {
                if (x == 0)
                {
                    opponent[x].SetValue(PhotonNetwork.player.name, opponentSprites[0]);
                }
                else
                {
                    opponent[x].SetValue(PhotonNetwork.otherPlayers[x - 1].name, opponentSprites[0]);
                }
            }
            for (int x = currentRoom.playerCount; x < currentRoom.maxPlayers; x++)
            {
                opponent[x].SetValue(string.Empty, opponentSprites[1]);
            }
            // Shows the start button if this client has become master. It is never hidden here.
            if (PhotonNetwork.player.isMasterClient)
            {
                btnStartRace.gameObject.SetActive(true);
            }
        }
    }

}
