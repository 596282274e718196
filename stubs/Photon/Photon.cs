// Stand-in for Photon PUN (the online game server), plain and in-process: one client; connect and the
// lobby succeed; the rooms are the ones made in this process (a test may add one to join); the local
// player is master; RPCs to All run locally and to Others reach nobody; Instantiate builds the named
// prefab locally. Callbacks reach the scene's behaviours by name, as PUN sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace ExitGames.Client.Photon
{
    /// <summary>A missing key reads as null.</summary>
    public class Hashtable : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get => TryGetValue(key, out var v) ? v : null;
            set => base[key] = value;
        }
    }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }

    public class PunBehaviour : MonoBehaviour
    {
        public virtual void OnConnectedToMaster() { }
        public virtual void OnJoinedRoom() { }
        public virtual void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer) { }
    }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { All, Others, MasterClient, AllBuffered, OthersBuffered, AllViaServer, AllBufferedViaServer }

public class PhotonStream
{
}

public struct PhotonMessageInfo
{
    public PhotonPlayer sender;
}

public class PhotonPlayer
{
    static int lastId;
    public readonly int ID = ++lastId;
    public string name = "";
    public ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();
    public bool isMasterClient => PhotonNetwork.room != null && PhotonNetwork.room.master == this;
    public void SetCustomProperties(ExitGames.Client.Photon.Hashtable props) { foreach (var p in props) customProperties[p.Key] = p.Value; }
}

public class RoomInfo
{
    public string name;
    public int maxPlayers;
    public bool open = true;
    internal readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
    public int playerCount => players.Count;
    public ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();
}

public class Room : RoomInfo
{
    internal PhotonPlayer master;
    public void SetCustomProperties(ExitGames.Client.Photon.Hashtable props) { foreach (var p in props) customProperties[p.Key] = p.Value; }
}

public class RoomOptions
{
    public byte MaxPlayers;
    public string[] CustomRoomPropertiesForLobby;
}

public class TypedLobby
{
    public static TypedLobby Default = new TypedLobby();
}

public class PhotonView : UnityEngine.MonoBehaviour
{
    [NonSerialized] public PhotonPlayer owner = PhotonNetwork.player;
    public bool isMine => owner == PhotonNetwork.player;

    /// <summary>Runs the [PunRPC] method on this object for All and MasterClient; Others are nobody here.</summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (target == PhotonTargets.Others || target == PhotonTargets.OthersBuffered) return;
        foreach (var c in GetComponents<UnityEngine.MonoBehaviour>())
        {
            var m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == methodName && x.IsDefined(typeof(PunRPC), true));
            if (m == null) continue;
            var result = m.Invoke(c, parameters);
            if (result is System.Collections.IEnumerator routine) c.StartCoroutine(routine);
        }
    }
}

public static class PhotonNetwork
{
    static List<Room> rooms = new List<Room>();

    public static bool connected { get; private set; }
    public static bool insideLobby { get; private set; }
    public static Room room { get; private set; }
    public static PhotonPlayer player { get; private set; } = new PhotonPlayer();
    public static string playerName { get => player.name; set => player.name = value; }
    public static bool isMasterClient => room == null || room.master == player;
    public static PhotonPlayer[] playerList => room == null ? new[] { player } : room.players.ToArray();
    public static PhotonPlayer[] otherPlayers => playerList.Where(p => p != player).ToArray();

    /// <summary>Sends a PUN callback to every active behaviour that has it.</summary>
    static void Callback(string name, params object[] args)
    {
        foreach (var mb in UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>()) Engine.Send(mb, name, args);
    }

    public static bool ConnectUsingSettings(string gameVersion)
    {
        connected = true;
        Callback("OnConnectedToMaster");
        return true;
    }

    public static bool JoinLobby()
    {
        insideLobby = true;
        return true;
    }

    public static void Disconnect()
    {
        if (room != null) LeaveRoom();
        connected = insideLobby = false;
    }

    public static RoomInfo[] GetRoomList() => rooms.ToArray<RoomInfo>();

    /// <summary>For tests: a room made by another player, which this client may join.</summary>
    public static Room AddRoom(string name, int maxPlayers, string owner, ExitGames.Client.Photon.Hashtable properties = null)
    {
        var other = new PhotonPlayer { name = owner };
        var r = new Room { name = name, maxPlayers = maxPlayers, master = other };
        r.players.Add(other);
        if (properties != null) r.SetCustomProperties(properties);
        rooms.Add(r);
        return r;
    }

    public static bool CreateRoom(string roomName, RoomOptions options, TypedLobby lobby)
    {
        if (!connected || room != null || rooms.Any(r => r.name == roomName))
            return false;
        var r = new Room { name = roomName, maxPlayers = options?.MaxPlayers ?? 0, master = player };
        rooms.Add(r);
        Enter(r);
        Callback("OnJoinedRoom");
        return true;
    }

    public static bool JoinRoom(string roomName)
    {
        var r = rooms.FirstOrDefault(x => x.name == roomName);
        if (!connected || room != null || r == null || !r.open || r.maxPlayers > 0 && r.playerCount >= r.maxPlayers)
            return false;
        Enter(r);
        Callback("OnJoinedRoom");
        return true;
    }

    static void Enter(Room r)
    {
        r.players.Add(player);
        room = r;
    }

    public static bool LeaveRoom()
    {
        if (room == null) return false;
        room.players.Remove(player);
        if (room.master == player) room.master = room.players.FirstOrDefault();
        if (room.playerCount == 0) rooms.Remove(room);
        room = null;
        player.customProperties.Clear();
        return true;
    }

    /// <summary>Builds the named prefab here, owned by the local player.</summary>
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        var prefab = Resources.Load<GameObject>(prefabName);
        if (prefab == null) { Debug.LogError("PhotonNetwork.Instantiate: no prefab " + prefabName); return null; }
        var go = UnityEngine.Object.Instantiate(prefab, position, rotation);
        foreach (var view in go.GetComponentsInChildren<PhotonView>(true)) view.owner = player;
        return go;
    }

    public static void Destroy(GameObject go) => UnityEngine.Object.Destroy(go);
}
