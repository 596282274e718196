using UnityEngine;

/// <summary>
/// Empty; does nothing.
/// </summary>
public class MenuChampionshipInfo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
