/*
 * One lobby room slot, filled by MenuRoomManager.UpdateData and joined by its name when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomController : MonoBehaviour
{    
    public Text roomName;
    public Text roomPlayer;
    [HideInInspector]
    public int RoomMaxPlayer;
    bool roomAvailable = true;

    /// <summary>
    /// Shows "(players/max)", for example "(1/4)", or "Closed" when the room is not open. A call
    /// that leaves out the last argument marks the room as closed.
    /// </summary>
    public void UpdateStatus(string roomName, int roomPlayer, int roomMaxPlayer, bool IsAvailabe = false)
    {
        this.roomName.text = roomName;
        this.roomPlayer.text = "(" + roomPlayer + "/" + roomMaxPlayer + ")";
        this.RoomMaxPlayer = roomMaxPlayer;
        roomAvailable = IsAvailabe;
        if (!roomAvailable)
        {
            this.roomPlayer.text = "Closed";
        }
    }

    public void OnRoomClicked()
    {
        // Clicks on a closed room are ignored.
        if (roomAvailable)
        {
            LevelLoadManager.Instance.networkManager.JoinRoom(roomName.text);
        }
    }
}
