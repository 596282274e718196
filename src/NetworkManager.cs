using UnityEngine;
using System.Collections;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// The online rooms: connects to the lobby under the player's name, creates and joins rooms,
/// publishes the player's bike to the room and starts the race on every client.
/// </summary>
public class NetworkManager : Photon.PunBehaviour
{
    public string gameVersion = "1.0";

    private const string LOCATION_INDEX = "locationIndex";

    public void Connect()
    {
        PhotonNetwork.playerName = APIConsts.userName;
        if (!PhotonNetwork.connected)
        {
            PhotonNetwork.ConnectUsingSettings(gameVersion);
        }
    }

    public override void OnConnectedToMaster()
    {
        PhotonNetwork.JoinLobby();
    }

    public void Disconnect()
    {
        PhotonNetwork.Disconnect();
    }

    public void CreateRoom(string name, int maxPlayers)
    {
        RoomOptions options = new RoomOptions();
        options.MaxPlayers = (byte)maxPlayers;
        options.CustomRoomPropertiesForLobby = new string[] { LOCATION_INDEX };
        PhotonNetwork.CreateRoom(name, options, TypedLobby.Default);
    }

    public void JoinRoom(string name)
    {
        PhotonNetwork.JoinRoom(name);
    }

    public void LeaveRoom()
    {
        PhotonNetwork.LeaveRoom();
    }

    public override void OnJoinedRoom()
    {
        StartCoroutine(EnterRoom());
    }

    /// <summary>
    /// Waits a frame, as the lobby sets the picked location only after CreateRoom returns; the
    /// room's creator then stores it in the room. The player's bike goes into the player
    /// properties, and the waiting room opens.
    /// </summary>
    IEnumerator EnterRoom()
    {
        yield return null;
        if (PhotonNetwork.isMasterClient && PhotonNetwork.room.customProperties[LOCATION_INDEX] == null)
        {
            Hashtable roomProperties = new Hashtable();
            roomProperties[LOCATION_INDEX] = LevelLoadManager.Instance.MapIndex;
            PhotonNetwork.room.SetCustomProperties(roomProperties);
        }

        BikeInfo bike = LevelLoadManager.Instance.playerData.bikeInfos[LevelLoadManager.Instance.playerMotoSelectedIndex];
        Hashtable properties = new Hashtable();
        properties["position"] = PhotonNetwork.room.playerCount - 1;
        properties["BodyMatIndex"] = bike.BodyMatIndex;
        properties["BikerMatIndex"] = bike.BikerMatIndex;
        properties["BrakeTorque"] = bike.BrakeTorque;
        properties["Torque"] = bike.torque.getItemValue();
        properties["MaxSteerAngle"] = bike.MaxSteerAngle;
        properties["MaxSpeed"] = bike.MaxSpeed;
        properties["shiftUpRPM"] = bike.shiftUpRPM;
        properties["shiftDownRPM"] = bike.shiftDownRPM;
        properties["AccelerFactor"] = bike.accelerFactor.getItemValue();
        properties["BrakeFactor"] = bike.brakeFactor.getItemValue();
        properties["SteerFactor"] = bike.steerFactor.getItemValue();
        properties["nitroTotal"] = SoomlaManager.Instance.GetBalance(SoomlaManager.VirtualG.NITRO);
        properties["playerstatus"] = (int)PlayerStatus.JOINED;
        PhotonNetwork.player.SetCustomProperties(properties);

        MainMenuManager.Instance.ShowWaitingRoom();
    }

    /// <summary>
    /// Starts the race on every client of the room.
    /// </summary>
    public void CallStartRace()
    {
        photonView.RPC("StartOnlineRace", PhotonTargets.All);
    }

    [PunRPC]
    void StartOnlineRace()
    {
        LevelLoadManager.Instance.StartRace();
    }
}
