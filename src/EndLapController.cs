/*
 * Handles trigger entry with an empty body, so colliders entering it have no effect.
 */
using UnityEngine;

public class EndLapController : MonoBehaviour {
	private void OnTriggerEnter(Collider other) { 
	}	
}
