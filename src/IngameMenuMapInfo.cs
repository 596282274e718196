using UnityEngine;

/// <summary>
/// In-race map info menu; its behaviour comes from the base menu.
/// </summary>
public class IngameMenuMapInfo : MenuMapInfo {

	// Use this for initialization
	void Start () {
		Initialize();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
