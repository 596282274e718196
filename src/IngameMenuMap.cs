using UnityEngine;

/// <summary>
/// In-race map menu; its behaviour comes from the base map menu.
/// </summary>
public class IngameMenuMap : MenuMap {

	// Use this for initialization
	void Start () {
		Initialize();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
