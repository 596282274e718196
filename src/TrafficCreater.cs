/*
 * Spawns and tracks traffic cars. CreateTraffic places each car just ahead of a given z,
 * alternating between two rows and picking a free lane in that row. Every car is kept in
 * trafficsObj under a name built from its template name and position, and Clearn destroys them all
 * and empties the table.
 */
using UnityEngine;
using System.Collections;

public class TrafficCreater : MonoBehaviour {

  public GameObject[] trafficTemplate;
  public Hashtable trafficsObj;

  //x = -6.6 -3.3 0 3.3 6.6
  float[] startPointX = new float[]{-6.6f, -3.3f, 0, 3.3f, 6.6f};

  void Start() {
    trafficsObj = new Hashtable ();
  }

  /// <summary>
  /// Cars alternate rows: car 0 at endPos + 30, car 1 at endPos + 70, car 2 back at + 30. With
  /// endPos 1000 and LapLenght 1000, even car 0 lands at 1030 and is skipped. A key already in the
  /// table also skips the car.
  /// </summary>
  public void CreateTraffic(float endPos, int number) {
    bool[] slots = new bool[10];
    for (int i = 0; i < 10; i ++) {
      slots [i] = false;
    }
    for (int i = 0; i < number; i ++) {
      int slotIndex = GetSlotIndex (slots, i);
      // GetSlotIndex returns 0 to 9, and the remainder maps that to one of the five lane x
      // positions.
      slotIndex %= 5;
      Vector3 pos = new Vector3(startPointX[slotIndex], 5, endPos);
      if (i % 2 == 0){
        pos.z += 30;
      }else{
        pos.z += 70;
      }

      //Reject Traffic exceed Endpoint
      if (pos.z < RaceManager.Instance.LapLenght) {
        // Online, the prefab named car1 to carN is spawned; offline, a template is chosen by a
        // separate random pick.
        string trafficName = "car" + Random.Range(1, trafficTemplate.Length + 1);
        string hashKey = trafficName + pos;
        if (!trafficsObj.ContainsKey (hashKey)) {
          GameObject traffic = null;
          if (LevelLoadManager.Instance.IsMultiplayer){
            traffic = PhotonNetwork.Instantiate(trafficName, pos, Quaternion.Euler (0, 180, 0), 0);
          }else{
            traffic = Instantiate(trafficTemplate [Random.Range(0, trafficTemplate.Length)], pos, Quaternion.Euler (0, 180, 0));

          }
          traffic.name = hashKey;
          trafficsObj.Add (traffic.name, traffic);
          // Marks the chosen slot in the car's row as taken.
          slots [slotIndex + i % 2 * 5] = true; //One car per slot
        }
      }
    }
  }

  /// <summary>
  /// Returns a random free slot in row carNo % 2 (slots 0-4 or 5-9), or 0 when none is free.
  /// </summary>
  private int GetSlotIndex(bool[] slots, int carNo) {
    int result = 0;
    ArrayList list = new ArrayList();
    //Road 1
    if (carNo % 2 == 0) {
      for (int i = 0; i < 5; i ++) {
        if (!slots [i]) {
          list.Add (i);
        }
      }
    } else {
      //Road 2
      for (int i = 5; i < 10; i ++) {
        if (!slots [i]) {
          list.Add (i);
        }
      }
    }
    if (list.Count > 0) {
      result = (int)list [Random.Range (0, list.Count)];
    }
    return result;
  }

  /// <summary>
  /// Online cars are removed with PhotonNetwork.Destroy and offline cars with Destroy; entries
  /// already destroyed are skipped.
  /// </summary>
  public void Clearn() {
    if (trafficsObj != null) {
      foreach (string key in trafficsObj.Keys) {
        GameObject traffic = (GameObject)trafficsObj [key];
        if (traffic != null) {
          if (LevelLoadManager.Instance.IsMultiplayer) {
            PhotonNetwork.Destroy(traffic);
          } else {
            Destroy (traffic);
          }
        }
      }
      trafficsObj.Clear ();
    }
  }
}
