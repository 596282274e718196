/*
 * Drives the multiplayer room lobby. It connects through the game's network manager, then polls
 * the Photon room list once a second and shows up to three rooms in fixed RoomController slots.
 * Creating a room first compares the room count with MAXROOMSUPPORT before opening the create
 * panel. The name, player-count dropdown and location dropdown then become a CreateRoom call and
 * the stored map index. Leaving the lobby disconnects and goes back through the menu history.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;

public class MenuRoomManager : BaseMenuController
{
    public RoomController Room1;
    public RoomController Room2;
    public RoomController Room3;

    public GameObject createRoomPanel;
    public GameObject errorRoomPanel;

    public Button btnCreateRoom;
    public InputField roomName;
    public Dropdown maxPlayer;
    public Dropdown locations;

    public GameObject loadingPanel;

    public Text messageText;
    public Text createRoomMessageText;

    /// <summary>
    /// Slot array built from Room1 to Room3 in LateInit; UpdateData fills it in the order rooms
    /// appear in the Photon room list.
    /// </summary>
    RoomController[] rooms;
    RoomController joinedRoom;

    private const string errorMessage = "Can't connect to server, please try again!";
    private const string successMessage = "Select Room to join or create new Room";

    public int MAXROOMSUPPORT = 3;
    /// <summary>
    /// Number of seconds Connect keeps waiting for a connection before it reports failure.
    /// </summary>
    private float connectedTimeout = 30;

    void Start()
    {
        base.Initialize();
        StartCoroutine(LateInit());
    }

    /// <summary>
    /// Shows the loading panel while checking PhotonNetwork.connected once per second. A connection
    /// is therefore noticed up to a second late, and failure is reported after about 30 seconds.
    /// </summary>
    IEnumerator Connect()
    {
        LevelLoadManager.Instance.networkManager.Connect();
        
        loadingPanel.SetActive(true);
        float startConnect = Time.time;
        while (!PhotonNetwork.connected && (Time.time - startConnect) < connectedTimeout)
        {
            yield return new WaitForSeconds(1);
        }
        
        loadingPanel.SetActive(false);
        if (!PhotonNetwork.connected)
        {
            messageText.text = errorMessage;
            messageText.color = Color.red;
        }
        else
        {
            messageText.text = successMessage;
            messageText.color = Color.white;
        }
    }

    public void ConnectToServer()
    {
        StartCoroutine(Connect());
    }

    IEnumerator LateInit()
    {
        // Dropdown index 2 is the default, which OnOKToCreateRoom turns into 6 players.
        maxPlayer.value = 2;
        createRoomMessageText.text = string.Empty;
        rooms = new RoomController[3];
        rooms[0] = Room1;
        rooms[1] = Room2;
        rooms[2] = Room3;

        locations.ClearOptions();
        SingleRace[] singles = LevelLoadManager.Instance.playerData.SingleRaceData;
        // Adds a location option for every SingleRaceData entry except the last. The selection is
        // re-randomised after each add, so the final value is a random index among all added
        // options.
        for (int i = 0; i < singles.Length-1; i++)
        {
            locations.options.Add(new UnityEngine.UI.Dropdown.OptionData() { text = singles[i].trackInfo.location });
            locations.value = UnityEngine.Random.Range(0, locations.options.Count);
        }
        // Refreshes the room slots every second for as long as this coroutine runs; Unity stops
        // the coroutine when the object is disabled or destroyed.
        while (true)
        {
            yield return new WaitForSeconds(1);
            UpdateData();
        }
    }

    public void OnCreateRoomClicked()
    {
        // Counts every room in the lobby list, not just the three that are shown.
        int curRooms = PhotonNetwork.GetRoomList().Length;
        if (curRooms >= MAXROOMSUPPORT)
        {
            createRoomPanel.SetActive(false);
            errorRoomPanel.SetActive(true);
        }
        else
        {
            createRoomPanel.SetActive(true);
            errorRoomPanel.SetActive(false);
        }
    }

    public void OnOKToCreateRoom()
    {
        string curRoomName = this.roomName.text;
        if (curRoomName == string.Empty || curRoomName.Length <= 0)
        {
            createRoomMessageText.text = "Room Name is not empty!";
            return;
        }
        // Dropdown index 0, 1 or 2 gives 2, 4 or 6 players.
        int maxPlayers = (maxPlayer.value + 1) * 2;
        
        LevelLoadManager.Instance.networkManager.CreateRoom(curRoomName, maxPlayers);
        createRoomPanel.SetActive(false);
        createRoomMessageText.text = string.Empty;

        LevelLoadManager.Instance.MapIndex = locations.value;
    }

    public void OnOKToCloseErrorPanel()
    {
        createRoomPanel.SetActive(false);
        errorRoomPanel.SetActive(false);
    }

    public void UpdateData()
    {
        if (PhotonNetwork.connected)
        {
            RoomInfo[] rms = PhotonNetwork.GetRoomList();
            // Only as many rooms as there are slots are shown.
            for (int i = 0; i < rms.Length && i < rooms.Length; i++)
            {
                rooms[i].gameObject.SetActive(true);
                rooms[i].UpdateStatus(rms[i].name, rms[i].playerCount, rms[i].maxPlayers, rms[i].open);
            }
            // Slots beyond the number of listed rooms are hidden; with one room listed, slots 1
            // and 2 are hidden.
            for (int i = rms.Length; i < 3; i++)
            {
                rooms[i].gameObject.SetActive(false);
            }
        }
    }

    public void OnCloseCreateRoomPanel()
    {
        createRoomPanel.SetActive(false);
    }

    public void OnBackButtonClicked()
    {
        // Disconnects before going back, so the lobby connection does not stay open behind the
        // previous menu.
        LevelLoadManager.Instance.networkManager.Disconnect();
        GameHelper.Instance.menuManager.Back(GameConst.GameMenu.NONE, false);
    }
}
