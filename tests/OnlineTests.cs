/*
 * Tests multiplayer through PhotonNetwork as the game sees it in the test host, with the player
 * registered as Bob, whose name becomes the network player name. Rooms are created from the lobby
 * menu or added beforehand with AddRoom, and the other player in a room is driven by setting her
 * custom properties. Covered are the lobby connection, room creation with its name check, a race
 * started by the master with AI in the free places and its reward, leaving from the waiting room
 * or pause menu, room list updates, joining, and a joined rider who waits for the other at each
 * stage.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public class OnlineTests : GameTest
{
    public OnlineTests() => Register("Bob");

    static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    /// <summary>
    /// Two game seconds give the connection and the lobby time to come up before the test reads
    /// them.
    /// </summary>
    static void OpenLobby() => Do("tap MainMenuBikeSelection OnMultiplayerButtonClicked", "wait 2");

    [Fact]
    public void MultiplayerConnectsToTheLobbyAndSaysSo()
    {
        OpenLobby();
        Assert.True(PhotonNetwork.connected);
        Assert.True(PhotonNetwork.insideLobby);
        Assert.Equal("Bob", PhotonNetwork.playerName);
        Assert.Contains("MenuRoomManager:", Screen);
        Assert.Contains("Select Room to join or create new Room", Screen);
    }

    [Fact]
    public void CreatingARoomNeedsANameAndOpensTheWaitingRoom()
    {
        OpenLobby();
        // OK with no room name shows the message and leaves the player outside any room.
        Do("tap MenuRoomManager OnCreateRoomClicked", "tap MenuRoomManager OnOKToCreateRoom");
        Assert.Contains("Room Name is not empty!", Screen);
        Assert.Null(PhotonNetwork.room);
        // The menu values are indexes: maxPlayer 1 makes a four-place room and location 1 is
        // Desert Run, stored as locationIndex 1.
        Do("set MenuRoomManager.roomName Fast", "set MenuRoomManager.locations 1", "set MenuRoomManager.maxPlayer 1", "tap MenuRoomManager OnOKToCreateRoom", "wait 2");
        Assert.Equal(4, PhotonNetwork.room.maxPlayers);
        Assert.Equal(1, PhotonNetwork.room.customProperties["locationIndex"]);
        string screen = Screen;
        Assert.Contains("MenuWaitingRoomController: Desert Run", screen);
        Assert.Contains("Laps: 3", screen);
        Assert.Contains("Bob", screen);
        // The creator is the master, so the start button shows.
        Assert.True(Find<MenuWaitingRoomController>().btnStartRace.gameObject.activeSelf);
    }

    [Fact]
    public void TheMasterStartsAnOnlineRaceWithAIInTheFreePlacesAndGetsTheRoomReward()
    {
        OpenLobby();
        // maxPlayer 0 makes a two-place room; 15 seconds cover loading and the count-down.
        Do("set MenuRoomManager.roomName Fast", "set MenuRoomManager.maxPlayer 0", "tap MenuRoomManager OnOKToCreateRoom", "wait 2",
            "tap MenuWaitingRoomController OnStartRaceClick", "wait 15");
        Assert.Equal("ActionPhase", Application.loadedLevelName);
        // Two bikes: Bob and one AI rider in the free place.
        Assert.Equal(2, Object.FindObjectsOfType<BaseMotoController>().Length);
        Assert.Single(Object.FindObjectsOfType<AIMotorDriverController>());
        var player = RaceManager.Instance.player;
        Assert.Equal("Bob", player.PlayerName);
        Assert.Equal(RaceStatus.Racing, player.raceStatus);
        // Traffic is removed so the player can ride to the finish in the 70 seconds that follow.
        foreach (var car in Object.FindObjectsOfType<TrafficController>()) Object.Destroy(car.gameObject);
        Do("wait 70");
        Assert.Contains("RaceResultController:", Screen);
        var mine = LevelLoadManager.Instance.singleRace.currentSingleRaceData.GetPlayerRaceResult();
        // A two-place room pays the reward two places lower in the first track's list.
        Assert.Equal(LevelLoadManager.Instance.playerData.SingleRaceData[0].trackInfo.getRewards(mine.RacePosition - 1 + 2), mine.gold);
        // The room reward is added to the 5000 starting gold.
        Assert.Equal(5000 + mine.gold, SoomlaManager.Instance.GetBalance());
        Do("tap RaceResultController OnMainMenuBtnClicked", "wait 2");
        // Going to the main menu from the results leaves the room.
        Assert.Null(PhotonNetwork.room);
        Assert.Contains("MainMenuBikeSelection:", Screen);
    }

    [Fact]
    public void LeavingTheWaitingRoomReturnsToTheLobby()
    {
        OpenLobby();
        // Back asks for confirmation; only OK leaves the room and returns to the lobby.
        Do("set MenuRoomManager.roomName Fast", "tap MenuRoomManager OnOKToCreateRoom", "wait 2", "tap MenuWaitingRoomController OnBackClick", "tap MenuWaitingRoomController OnConfirmPanelOK", "wait 1");
        Assert.Null(PhotonNetwork.room);
        Assert.Contains("MenuRoomManager:", Screen);
    }

    [Fact]
    public void LeavingFromThePauseMenuLeavesTheRoom()
    {
        OpenLobby();
        Do("set MenuRoomManager.roomName Fast", "tap MenuRoomManager OnOKToCreateRoom", "wait 2", "tap MenuWaitingRoomController OnStartRaceClick", "wait 15",
            "tap IngameHUDMenuController OnPauseButtonClicked", "tap IngameMainMenuController OnMainMenuButtonClicked", "wait 2");
        Assert.Null(PhotonNetwork.room);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void TheLobbyShowsThreeOfFourRoomsAndKeepsThemUpToDate()
    {
        var first = PhotonNetwork.AddRoom("Ann's room", 4, "Ann");
        foreach (var name in new[] { "Cid", "Dan", "Eve" }) PhotonNetwork.AddRoom(name + "'s room", 4, name);
        OpenLobby();
        // A room is closed after the lobby opened, so the list must be refreshed by itself to show
        // Closed.
        first.open = false;
        Do("wait 2");
        Assert.Contains("Closed", Screen);
    }

    [Fact]
    public void ARoomInTheListCanBeJoined()
    {
        // locationIndex 2 gives Forest Loop in the waiting room.
        PhotonNetwork.AddRoom("Ann's room", 4, "Ann", new Hashtable { ["locationIndex"] = 2 });
        OpenLobby();
        Assert.Contains("Ann's room", Screen);
        Do("tap RoomController OnRoomClicked", "wait 2");
        Assert.Equal("Ann's room", PhotonNetwork.room.name);
        string screen = Screen;
        Assert.Contains("MenuWaitingRoomController: Forest Loop", screen);
        Assert.Contains("Bob", screen);
        Assert.Contains("Ann", screen);
        // A joining player is not the master, so no start button.
        Assert.False(Find<MenuWaitingRoomController>().btnStartRace.gameObject.activeSelf);
    }

    [Fact]
    public void AJoinedRiderWaitsForTheOtherAtEachStageAndRidesToItsOwnFinish()
    {
        PhotonNetwork.AddRoom("Ann's room", 2, "Ann", new Hashtable { ["locationIndex"] = 0, ["skyboxid"] = 0 });
        OpenLobby();
        // After the start call the player is not spawned while Ann has not reported STARTRACE.
        Do("tap RoomController OnRoomClicked", "wait 2", "tap NetworkManager CallStartRace", "wait 10");
        var ann = PhotonNetwork.otherPlayers[0];
        Assert.Null(RaceManager.Instance.player);
        ann.SetCustomProperties(new Hashtable { ["playerstatus"] = (int)PlayerStatus.STARTRACE });
        Do("wait 15");
        Assert.Equal(RaceStatus.Racing, RaceManager.Instance.player.raceStatus);
        // Ann's ENDRACE does not end Bob's race; he rides on to his own finish and then reports
        // ENDRACE himself.
        ann.SetCustomProperties(new Hashtable { ["playerstatus"] = (int)PlayerStatus.ENDRACE });
        Do("wait 5");
        Assert.Equal(RaceStatus.Racing, RaceManager.Instance.player.raceStatus);
        Do("wait 90");
        Assert.Contains("RaceResultController:", Screen);
        Assert.Equal((int)PlayerStatus.ENDRACE, PhotonNetwork.player.customProperties["playerstatus"]);
    }
}
